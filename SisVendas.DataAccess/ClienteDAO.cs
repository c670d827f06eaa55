/*
 * Reads and writes client records through stored procedures and a search query, with every call
 * going through one shared DataBaseHelper. Inserir sends the contact fields to the database and
 * reads the new client id back from an output parameter. Observations are written and deleted in
 * separate calls, one procedure call per observation. Consultar builds a SELECT that joins
 * tbCliente to tbContato and maps each row to a Cliente, then runs one more query per client to
 * load its observations. None of these methods start a transaction, so each database call opens
 * and closes the connection itself and commits on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SisVendas.Entidades;
using MySql.Data.MySqlClient;
using System.Data;

namespace SisVendas.DataAccess
{
    public static class ClienteDAO
    {
        /// <summary>
        /// Because this field is static, every caller of ClienteDAO shares this one helper and its
        /// single connection. It is created when the type is initialized, which reads the
        /// connection string from configuration at that point.
        /// </summary>
        public static DataBaseHelper db = new DataBaseHelper();

        /// <summary>
        /// Returns the id produced by the InserirCliente procedure. The id is taken from the output
        /// parameter, not from the scalar result.
        /// </summary>
        public static int Inserir(Cliente c)
        {
            string command = "InserirCliente";

            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pNome", c.Nome));
            parametros.Add(new MySqlParameter("pBairro", c.Bairro));
            parametros.Add(new MySqlParameter("pCelular", c.Celular));
            parametros.Add(new MySqlParameter("pTelefone1", c.Telefone1));
            parametros.Add(new MySqlParameter("pTelefone2", c.Telefone2));
            parametros.Add(new MySqlParameter("pCep", c.CEP));
            parametros.Add(new MySqlParameter("pCidade", c.Cidade));
            parametros.Add(new MySqlParameter("pEmail", c.Email));
            parametros.Add(new MySqlParameter("pEndereco", c.Endereco));
            parametros.Add(new MySqlParameter("pEstado", c.Estado));

            // This must stay the last element, because the return statement reads the id by
            // position from parametros[Count - 1].
            parametros.Add(db.BuildOutPutParameter("pIdCliente", DbType.Int32, 32));

            db.ExecuteScalar(command, CommandType.StoredProcedure, parametros.ToArray());

            // The driver fills the output parameter's Value after the call. The value is then
            // parsed from its string form, so 42 becomes "42" and then 42.
            return int.Parse(parametros[parametros.Count - 1].Value.ToString());
        }

        /// <summary>
        /// Writes each observation of c as its own procedure call, with c.ID as the owner, and does
        /// nothing when Observacoes is null. Every observation must carry a Usuario, whose ID is
        /// sent as pIdUsuario.
        /// </summary>
        public static void InserirObsevacao(Cliente c)
        {
            string command = "InserirObservacaoCliente";

            List<MySqlParameter> parametros = new List<MySqlParameter>();

            if (c.Observacoes != null)
            {
                foreach (ObservacaoCliente obs in c.Observacoes)
                {
                    parametros.Add(new MySqlParameter("pIdUsuario", obs.Usuario.ID));
                    parametros.Add(new MySqlParameter("pIdCliente", c.ID));
                    parametros.Add(new MySqlParameter("pObservacao", obs.Observacao));
                    parametros.Add(new MySqlParameter("pDataObservacao", obs.DataObservacao));

                    db.ExecuteNonQuery(command, CommandType.StoredProcedure, parametros.ToArray());
                    // Cleared so the next observation starts with a fresh set of four parameters;
                    // otherwise the array would also hold the names from earlier iterations.
                    parametros.Clear();
                }
            }
        }

        /// <summary>
        /// When observations are present, sends one ExcluirObservacaoCliente call per observation
        /// id. When Observacoes is null, sends a single call with a null observation id and leaves
        /// its meaning to the procedure.
        /// </summary>
        public static void ExcluirObsCliente(Cliente c)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();

            if (c.Observacoes != null)
            {
                foreach (ObservacaoCliente obs in c.Observacoes)
                {
                    parametros.Add(new MySqlParameter("pIdCliente", c.ID));
                    parametros.Add(new MySqlParameter("pIdObservacaoCliente", obs.ID));

                    db.ExecuteNonQuery("ExcluirObservacaoCliente", CommandType.StoredProcedure, parametros.ToArray());
                    parametros.Clear();
                }
            }
            else
            {
                parametros.Add(new MySqlParameter("pIdCliente", c.ID));
                parametros.Add(new MySqlParameter("pIdObservacaoCliente", null));

                db.ExecuteNonQuery("ExcluirObservacaoCliente", CommandType.StoredProcedure, parametros.ToArray());
            }
        }
        
        /// <summary>
        /// Deletes by c.ID only; no other field of c is read.
        /// </summary>
        public static void Excluir(Cliente c)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pIdCliente", c.ID));

            db.ExecuteNonQuery("ExcluirCliente", CommandType.StoredProcedure, parametros.ToArray());
        }

        /// <summary>
        /// Sends all ten contact fields plus c.ID as the key. Unlike Inserir, no id is read back.
        /// </summary>
        public static void Atualizar(Cliente c)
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
            parametros.Add(new MySqlParameter("pIdCliente", c.ID));

            db.ExecuteNonQuery("AtualizarCliente", CommandType.StoredProcedure, parametros.ToArray());
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing matches. When consulta is null or empty,
        /// no filter is added and every client is returned.
        /// </summary>
        public static List<Cliente> Consultar(string consulta)
        {
            StringBuilder query = new StringBuilder();
            List<MySqlParameter> parametros = new List<MySqlParameter>();

            query.AppendLine("Select cl.idCliente,co.* ");
            query.AppendLine("from tbCliente cl inner join  ");
            query.AppendLine("tbContato co on co.idContato = cl.idContato ");
            // The always-true condition lets the optional filter be appended starting with "and".
            query.AppendLine("where 1=1 ");

            if (!string.IsNullOrEmpty(consulta))
            {
                // The name, both phones and the mobile are joined without separators, and coalesce
                // turns NULL columns into empty text so that one NULL field does not make the
                // whole concat NULL. A pattern can therefore match across fields: a name ending in
                // "Ana" followed by a phone starting with "1199" gives "Ana1199…".
                query.AppendLine("and concat(coalesce(co.nome,''), ");
                query.AppendLine("coalesce(co.telefone1,''),  ");
                query.AppendLine("coalesce(co.telefone2,''), ");
                query.AppendLine("coalesce(co.celular,''))like @pConsulta ");

                // Adds wildcards only when the caller gave none. For example, "ana" becomes
                // "%ana%" and matches anywhere, while "ana%" is used as given and matches only at
                // the start.
                if (consulta.IndexOf('%') == -1)
                    consulta = '%' + consulta + '%';

                parametros.Add(new MySqlParameter("pConsulta", consulta));
            }

            // The query runs as plain text with @pConsulta bound as a parameter, so the search
            // text is not spliced into the SQL string.
            DataTable dt = db.ExecuteQueryWithResult(query.ToString(), parametros.ToArray());

            return dt.Rows.Count > 0 ? GetList(dt) : null;
        }

        /// <summary>
        /// Maps each joined row to a Cliente by column name, then loads that client's observations
        /// with a separate query, so n rows cost n + 1 round trips.
        /// </summary>
        private static List<Cliente> GetList(DataTable dt)
        {
            List<Cliente> cli = new List<Cliente>();
            foreach (DataRow row in dt.Rows)
            {
                Cliente c = new Cliente();
                c.ID = int.Parse(row["IdCliente"].ToString());
                c.Bairro = row["Bairro"].ToString();
                c.Celular = row["Celular"].ToString();
                c.CEP = row["Cep"].ToString();
                c.Cidade = row["Cidade"].ToString();
                c.Email = row["Email"].ToString();
                c.Endereco = row["Endereco"].ToString();
                c.Estado = row["Estado"].ToString();
                c.Nome = row["Nome"].ToString();
                c.Telefone1 = row["Telefone1"].ToString();
                c.Telefone2 = row["Telefone2"].ToString();

                // Stays null when the client has no observations, because ConsultarObsCliente
                // returns null in that case.
                c.Observacoes = ConsultarObsCliente(c.ID);
                cli.Add(c);
            }

            return cli;
        }

        /// <summary>
        /// Throws ArgumentException when idCliente is null. Otherwise it returns that client's
        /// observations, or null when there are none.
        /// </summary>
        private static List<ObservacaoCliente> ConsultarObsCliente(int? idCliente)
        {
            string query = "Select * from tbObservacaoCliente where 1=1 and IdCliente = @pIdCliente ";
            List<MySqlParameter> parametros = new List<MySqlParameter>();

            if (idCliente != null)
                parametros.Add(new MySqlParameter("pIdCliente", idCliente));
            else
                throw new ArgumentException("Informe o id do cliente");

            DataTable dt = db.ExecuteQueryWithResult(query, parametros.ToArray());

            return dt.Rows.Count > 0 ? GetListObsCliente(dt) : null;
        }

        /// <summary>
        /// Fills the date, id and text of each observation. Usuario is not read from the row, so it
        /// stays as the ObservacaoCliente constructor leaves it.
        /// </summary>
        private static List<ObservacaoCliente> GetListObsCliente(DataTable dt)
        {
            List<ObservacaoCliente> lobs = new List<ObservacaoCliente>();
            foreach (DataRow row in dt.Rows)
            {
                ObservacaoCliente obsCliente = new ObservacaoCliente();
                // The date is parsed from its string form using the current culture.
                obsCliente.DataObservacao = DateTime.Parse(row["DataObservacao"].ToString());
                obsCliente.ID = int.Parse(row["IdObservacao"].ToString());
                obsCliente.Observacao = row["Observacao"].ToString();
                lobs.Add(obsCliente);
            }

            return lobs;
        }       
    }
}
