/*
 * A Venda that also carries a name; every other value goes through Venda's constructor.
 */
using System;
using System.Collections.Generic;

namespace SisVendas.Entidades
{
    public class VendaNaMesa : Venda
    {
        private string _nome_venda;

        public string NomeVenda
        {
            get { return _nome_venda; }
            set { _nome_venda = value; }
        }

        public VendaNaMesa(int id, string nomeVenda, List<ItemVenda> itensVenda, DateTime dataVenda, DateTime dataPagamento, double valorPago, StatusVenda statusVenda, FormaPagamento formaPagamento)
            : base(id, itensVenda, dataVenda, dataPagamento, valorPago, statusVenda, formaPagamento)
        {
            // NomeVenda is set after the base constructor has stored all the sale fields.
            _nome_venda = nomeVenda;
        }
    }
}
