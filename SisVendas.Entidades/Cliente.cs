/*
 * Extends Contato with a client's notes and credit sales, and keeps its own copy of the id in
 * _id_cliente. The ID override reads that copy, and its setter also passes the value on to
 * base.ID.
 */
using System.Collections.Generic;

namespace SisVendas.Entidades
{
    public class Cliente : Contato
    {
        private List<Venda> _vendas_a_credito;

        public List<Venda> VendasACredito
        {
            get { return _vendas_a_credito; }
            set { _vendas_a_credito = value; }
        }
        /// <summary>
        /// Starts as an empty list, but the full constructor replaces it with whatever list is
        /// passed, including null.
        /// </summary>
        private List<ObservacaoCliente> _observacoes = new List<ObservacaoCliente>();
        public List<ObservacaoCliente> Observacoes
        {
            get { return _observacoes; }
            set { _observacoes = value; }
        }

        private int _id_cliente = 0;

        /// <summary>
        /// Leaves _id_cliente at 0 and VendasACredito null.
        /// </summary>
        public Cliente() { }
        public Cliente(int id) : base(id) { _id_cliente = id; }
        public Cliente(List<ObservacaoCliente> observacoes, List<Venda> vendasACredito, int id, string nome, string endereco, string email, string telefone1, string telefone2, string celular, string bairro, string cidade, string estado, string cep)
            : base(id, nome, endereco, email, telefone1, telefone2, celular, bairro, cidade, estado, cep)
        {
            _observacoes = observacoes;
            _vendas_a_credito = vendasACredito;
            _id_cliente = id;
        }

        public override int ID
        {
            get
            {
                return _id_cliente;
            }
            set
            {
                _id_cliente = value;
                base.ID = _id_cliente;
            }
        }
    }
}
