/*
 * A Contato that also carries the list of ModuloAcesso linked to it; unlike Cliente it does not
 * override ID.
 */
using System.Collections.Generic;

namespace SisVendas.Entidades
{
    public class Usuario : Contato
    {
        private List<ModuloAcesso> _modulo_acesso;

        public List<ModuloAcesso> ModulosAcesso
        {
            get { return _modulo_acesso; }
            set { _modulo_acesso = value; }
        }

        /// <summary>
        /// ModulosAcesso stays null after this and the id-only constructor; only the full
        /// constructor sets it.
        /// </summary>
        public Usuario() { }

        public Usuario(int id) : base(id) { }
        public Usuario(List<ModuloAcesso> moduloAcesso, int id, string nome, string endereco, string email, string telefone1, string telefone2, string celular, string bairro, string cidade, string estado, string cep) 
            : base(id, nome, endereco, email, telefone1, telefone2, celular, bairro, cidade, estado, cep)
        {
            _modulo_acesso = moduloAcesso;
        }
    }
}
