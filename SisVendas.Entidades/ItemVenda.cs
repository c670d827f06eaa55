/*
 * Declares an empty type with no fields, properties or methods.
 */
namespace SisVendas.Entidades
{
    public class ItemVenda
    {
    }
}
