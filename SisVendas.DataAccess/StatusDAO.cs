/*
 * Adds a sale status by sending a name and a description to the InserirStatusVenda stored
 * procedure through a static DataBaseHelper.
 */
using System.Collections.Generic;
using System.Linq;
using SisVendas.Entidades;
using MySql.Data.MySqlClient;
using System.Data;

namespace SisVendas.DataAccess
{
    public class StatusDAO
    {
        public static DataBaseHelper db = new DataBaseHelper();

        /// <summary>
        /// Takes plain strings instead of an entity, and returns no id for the new status.
        /// </summary>
        public static void Inserir(string nome, string descricao)
        {
            string command = "InserirStatusVenda";

            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pNome", nome));
            parametros.Add(new MySqlParameter("pDescricao", descricao));

            db.ExecuteNonQuery(command, CommandType.StoredProcedure, parametros.ToArray());
        }
    }
}
