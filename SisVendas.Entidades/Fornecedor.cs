/*
 * A Contato that also carries the list of Categoria it is linked to.
 */
using System.Collections.Generic;

namespace SisVendas.Entidades
{
    public class Fornecedor : Contato
    {
        private List<Categoria> _categorias;

        public List<Categoria> Categorias
        {
            get { return _categorias; }
            set { _categorias = value; }
        }

        /// <summary>
        /// The only constructor; the category list is stored as passed, so later changes to that
        /// list object show through Categorias.
        /// </summary>
        public Fornecedor(List<Categoria> categorias, int id, string nome, string endereco, string email, string telefone1, string telefone2, string celular, string bairro, string cidade, string estado, string cep)
            : base(id, nome, endereco, email, telefone1, telefone2, celular, bairro, cidade, estado, cep)
        {
            _categorias = categorias;
        }
    }
}
