/*
 * Carries only an integer ID stored in a private backing field.
 */
namespace SisVendas.Entidades
{
    public class Categoria
    {
        private int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
