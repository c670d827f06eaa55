/*
 * Defines payment status and method and the sale record. Venda keeps its item list, sale and
 * payment dates, amount paid, status and payment method, all set by one constructor and changeable
 * through properties. StatusVenda and Status are two names for the same _status_venda field, so
 * writing either is seen through both.
 */
using System;
using System.Collections.Generic;

namespace SisVendas.Entidades
{
    /// <summary>
    /// Numbered from 1, so a default 0 value matches neither status.
    /// </summary>
    public enum StatusVenda {
        Paga = 1,
        NaoPaga = 2
    }

    public enum FormaPagamento {
        Credito = 1,
        Dinheiro = 2
    }

    public class Venda
    {
        private int _id;
        private List<ItemVenda> _itens_venda;
        private DateTime _data_venda;
        /// <summary>
        /// A DateTime cannot be null, so a sale always holds some payment date, whether or not its
        /// status is Paga.
        /// </summary>
        private DateTime _data_pagamento;
        private double _valor_pago;
        private StatusVenda _status_venda;
        private FormaPagamento _forma_pagamento;

        /// <summary>
        /// The item list is stored by reference; adding to the passed list afterwards changes
        /// ItensVenda too.
        /// </summary>
        public Venda(int id, List<ItemVenda> itensVenda, DateTime dataVenda, DateTime dataPagamento, double valorPago, StatusVenda statusVenda, FormaPagamento formaPagamento)
        {
            _id = id;
            _itens_venda = itensVenda;
            _data_venda = dataVenda;
            _data_pagamento = dataPagamento;
            _valor_pago = valorPago;
            _status_venda = statusVenda;
            _forma_pagamento = formaPagamento;
        }

        public StatusVenda StatusVenda
        {
            get { return _status_venda; }
            set { _status_venda = value; }
        }
        
        public List<ItemVenda> ItensVenda
        {
            get
            {
                return _itens_venda;
            }
            set
            {
                _itens_venda = value;
            }
        }

        public DateTime DataVenda
        {
            get
            {
                return _data_venda;
            }
            set
            {
                _data_venda = value;
            }
        }

        public DateTime DataPagamento
        {
            get
            {
                return _data_pagamento;
            }
            set
            {
                _data_pagamento = value;
            }
        }

        /// <summary>
        /// Reads and writes _status_venda, the same field as StatusVenda above.
        /// </summary>
        public StatusVenda Status
        {
            get
            {
                return _status_venda;
            }
            set
            {
                _status_venda = value;
            }
        }

        public double ValorPago
        {
            get
            {
                return _valor_pago;
            }
            set
            {
                _valor_pago = value;
            }
        }

        public FormaPagamento FormaPagamento
        {
            get
            {
                return _forma_pagamento;
            }
            set
            {
                _forma_pagamento = value;
            }
        }

    }
}
