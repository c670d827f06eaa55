/*
 * Numbers contact kinds from 1, so the default value 0 matches no member.
 */
namespace SisVendas.Entidades
{
    public enum TipoContato
    {
        Fornecedor = 1,
        Cliente = 2,
        Usuario = 3
    }
}
