/*
 * Holds one contact record: an integer ID plus ten strings for name, address, email, two phones,
 * mobile, district, city, state and postal code. Each property reads and writes its own private
 * field with no checks, so any value is stored as given, null included. The three constructors
 * fill none, one or all of these fields.
 */
namespace SisVendas.Entidades
{
    public class Contato
    {
        private int _id;
        private string _nome;
        private string _endereco;
        private string _email;
        private string _telefone1;
        private string _telefone2;
        private string _celular;
        private string _bairro;
        private string _cidade;
        private string _estado;
        private string _cep;

        /// <summary>
        /// Leaves every field at its default, so the ID is zero and each string is null.
        /// </summary>
        public Contato() { }
        /// <summary>
        /// Sets only the key, so every string field stays null until assigned.
        /// </summary>
        public Contato(int id) { _id = id; }
        /// <summary>
        /// Copies each argument into its matching field, following the parameter order exactly.
        /// </summary>
        public Contato(int id, string nome, string endereco, string email, string telefone1, string telefone2, string celular, string bairro, string cidade, string estado, string cep)
        {
            _id = id;
            _nome = nome;
            _endereco = endereco;
            _email = email;
            _telefone1 = telefone1;
            _telefone2 = telefone2;
            _celular = celular;
            _bairro = bairro;
            _cidade = cidade;
            _estado = estado;
            _cep = cep;
        }

        /// <summary>
        /// ID is the only virtual member, so a subclass can change how the key is read or stored
        /// while the other properties stay fixed.
        /// </summary>
        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string Endereco
        {
            get { return _endereco; }
            set { _endereco = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Telefone1
        {
            get { return _telefone1; }
            set { _telefone1 = value; }
        }

        public string Telefone2
        {
            get { return _telefone2; }
            set { _telefone2 = value; }
        }

        public string Celular
        {
            get { return _celular; }
            set { _celular = value; }
        }

        public string Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        public string Cidade
        {
            get { return _cidade; }
            set { _cidade = value; }
        }

        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public string CEP
        {
            get { return _cep; }
            set { _cep = value; }
        }
    }
}
