/*
 * Inserts a contact by passing its ten address and phone fields to the InserirContato stored
 * procedure, through a static DataBaseHelper shared by all callers.
 */
using System.Collections.Generic;
using SisVendas.Entidades;
using MySql.Data.MySqlClient;

namespace SisVendas.DataAccess
{
    public class ContatoDAO
    {
        public static DataBaseHelper db = new DataBaseHelper();
        /// <summary>
        /// Returns nothing: any id the procedure creates is not read back, unlike
        /// ClienteDAO.Inserir, which adds an output parameter for it.
        /// </summary>
        public static void Inserir(Contato c)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pNome", c.Nome));
            parametros.Add(new MySqlParameter("pBairro", c.Bairro));
            parametros.Add(new MySqlParameter("pCelular", c.Celular));
            parametros.Add(new MySqlParameter("pCep", c.CEP));
            parametros.Add(new MySqlParameter("pCidade", c.Cidade));
            parametros.Add(new MySqlParameter("pEmail", c.Email));
            parametros.Add(new MySqlParameter("pEndereco", c.Endereco));
            parametros.Add(new MySqlParameter("pEstado", c.Estado));
            parametros.Add(new MySqlParameter("pTelefone1", c.Telefone1));
            parametros.Add(new MySqlParameter("pTelefone2", c.Telefone2));
            db.ExecuteNonQuery("InserirContato", System.Data.CommandType.StoredProcedure, parametros.ToArray());
        }

    }
}
