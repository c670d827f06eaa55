/*
 * Inserts, updates and deletes stock entries by calling stored procedures through a static
 * DataBaseHelper. Insert ties the entry to a product through an id passed alongside the Estoque.
 * Update and delete identify the entry by its own ID, and update sends no product id.
 */
using System.Collections.Generic;
using System.Linq;
using SisVendas.Entidades;
using MySql.Data.MySqlClient;
using System.Data;

namespace SisVendas.DataAccess
{
    public class EstoqueDAO
    {
        public static DataBaseHelper db = new DataBaseHelper();

        /// <summary>
        /// idProduto comes as a separate argument, not from e, so the caller chooses which product
        /// the entry belongs to.
        /// </summary>
        public static void Inserir(Estoque e, int idProduto)
        {
            string command = "InserirEstoque";

            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pDataLancamento", e.DataLancamento));
            parametros.Add(new MySqlParameter("pQtdEstoque", e.QuantidadeEstoque));
            parametros.Add(new MySqlParameter("pQtdMinEstoque", e.QuantidadeMinEstoque));
            parametros.Add(new MySqlParameter("pIdProduto", idProduto));

            db.ExecuteNonQuery(command, CommandType.StoredProcedure, parametros.ToArray());
        }

        /// <summary>
        /// Only e.ID is read; every other field of e is ignored.
        /// </summary>
        public static void Excluir(Estoque e)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pIdEstoque", e.ID));

            db.ExecuteNonQuery("ExcluirEstoqueProduto", CommandType.StoredProcedure, parametros.ToArray());
        }

        /// <summary>
        /// Sends the date and both quantities with e.ID as the key, using the same names as Inserir
        /// but with pIdEstoque in place of pIdProduto.
        /// </summary>
        public static void Atualizar(Estoque e)
        {
            string command = "AtualizarEstoque";

            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pDataLancamento", e.DataLancamento));
            parametros.Add(new MySqlParameter("pQtdEstoque", e.QuantidadeEstoque));
            parametros.Add(new MySqlParameter("pQtdMinEstoque", e.QuantidadeMinEstoque));
            parametros.Add(new MySqlParameter("pIdEstoque", e.ID));

            db.ExecuteNonQuery(command, CommandType.StoredProcedure, parametros.ToArray());
        }
    }
}
