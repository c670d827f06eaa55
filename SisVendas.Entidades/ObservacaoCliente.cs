/*
 * Holds one note: its id, date, text and the Usuario attached to it. Three constructors allow an
 * empty note, a full one, or one without an id.
 */
using System;

namespace SisVendas.Entidades
{
    public class ObservacaoCliente
    {
        private int _id;
        private DateTime _data_observacao;
        private string _observacao;
        private Usuario _usuario;
        
        /// <summary>
        /// All fields stay at their defaults: ID 0, DataObservacao DateTime.MinValue, and a null
        /// Usuario and text.
        /// </summary>
        public ObservacaoCliente() { }
        public ObservacaoCliente(int id, DateTime dataObs, Usuario usuario, string observacao) 
        {
            _id = id;
            _data_observacao = dataObs;
            _observacao = observacao;
            _usuario = usuario;
        }

        /// <summary>
        /// ID stays at its default 0 here until assigned through the ID property.
        /// </summary>
        public ObservacaoCliente(DateTime dataObs, Usuario usuario, string observacao)
        {
            _data_observacao = dataObs;
            _observacao = observacao;
            _usuario = usuario;
        }

        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public DateTime DataObservacao
        {
            get { return _data_observacao; }
            set { _data_observacao = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }
    }
}
