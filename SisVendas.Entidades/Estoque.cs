/*
 * Holds one stock record: an id, the quantity on hand, a minimum quantity and an entry date, all
 * set by the single constructor. Every property assigns without any check, so a negative quantity
 * or a minimum above the current quantity is kept as given.
 */
using System;

namespace SisVendas.Entidades
{
    public class Estoque
    {
        private int _qtd_estoque;
        private DateTime _data_lancamento;
        private int _id;
        private int _qtd_min_estoque;

        /// <summary>
        /// The only constructor, so every Estoque must be built with all four values; there is no
        /// empty form.
        /// </summary>
        public Estoque(int id, int qtdEstoque, int qtdMinEstoque, DateTime dataLancamento)
        {
            _id = id;
            _qtd_estoque = qtdEstoque;
            _qtd_min_estoque = qtdMinEstoque;
            _data_lancamento = dataLancamento;
        }

        public DateTime DataLancamento
        {
            get
            {
                return _data_lancamento;
            }
            set
            {
                _data_lancamento = value;
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int QuantidadeEstoque
        {
            get
            {
                return _qtd_estoque;
            }
            set
            {
                _qtd_estoque = value;
            }
        }

        public int QuantidadeMinEstoque
        {
            get
            {
                return _qtd_min_estoque;
            }
            set
            {
                _qtd_min_estoque = value;
            }
        }
    }
}
