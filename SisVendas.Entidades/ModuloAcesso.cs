/*
 * Holds an id, name, description and an active flag, all set at construction and open to change
 * through properties.
 */
namespace SisVendas.Entidades
{
    public class ModuloAcesso
    {
        private int _id;
        private string _nome;
        private string _descricao;
        private bool _ativo;

        /// <summary>
        /// Parameters come as id, ativo, descricao, nome, not in field order, so callers passing
        /// strings by position must put the description before the name.
        /// </summary>
        public ModuloAcesso(int id, bool ativo, string descricao, string nome)
        {
            _id = id;
            _nome = nome;
            _ativo = ativo;
            _descricao = descricao;
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

    }
}
