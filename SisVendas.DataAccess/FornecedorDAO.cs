/*
 * Writes supplier records to a MySQL database by calling stored procedures through one static
 * DataBaseHelper shared by every method. Inserir and Atualizar bind the same ten supplier fields
 * as named parameters, and Atualizar also sends the supplier ID; Excluir sends only the ID. Two
 * private helpers make one call per entry in the supplier's Categorias list, to add or remove
 * supplier–category links.
 */
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using SisVendas.Entidades;

namespace SisVendas.DataAccess
{
    public class FornecedorDAO
    {
        /// <summary>
        /// A single static instance shared across the class; every method sends its command through
        /// it.
        /// </summary>
        public static DataBaseHelper db = new DataBaseHelper();

        public static void Inserir(Fornecedor f)
        {
            string nomeSP = "InserirFornecedor";
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            // Each parameter name has to match a parameter declared by the stored procedure; the
            // values come straight from the entity's properties.
            parametros.Add(new MySqlParameter("pBairro", f.Bairro));
            parametros.Add(new MySqlParameter("pCelular", f.Celular));
            parametros.Add(new MySqlParameter("pCep", f.CEP));
            parametros.Add(new MySqlParameter("pCidade", f.Cidade));
            parametros.Add(new MySqlParameter("pEmail", f.Email));
            parametros.Add(new MySqlParameter("pEndereco", f.Endereco));
            parametros.Add(new MySqlParameter("pEstado", f.Estado));
            parametros.Add(new MySqlParameter("pNome", f.Nome));
            parametros.Add(new MySqlParameter("pTelefone1", f.Telefone1));
            parametros.Add(new MySqlParameter("pTelefone2", f.Telefone2));
            db.ExecuteNonQuery(nomeSP, System.Data.CommandType.StoredProcedure, parametros.ToArray());
        }

        public static void Excluir(Fornecedor f)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            // Only the ID is bound; every other field of f is ignored by this call.
            parametros.Add(new MySqlParameter("pIdFornecedor", f.ID));
            db.ExecuteNonQuery("ExcluirFornecedor", System.Data.CommandType.StoredProcedure, parametros.ToArray());
        }

        private static void AssociarCategoria(Fornecedor f)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            // Makes one database call per category: a supplier with three categories produces
            // three calls, and an empty list produces none.
            foreach (Categoria c in f.Categorias)
            {
                parametros.Add(new MySqlParameter("pIdCategoria", c.ID));
                parametros.Add(new MySqlParameter("pIdFornecedor", f.ID));
                db.ExecuteNonQuery("InserirFornecedorCategoria", parametros.ToArray());
                // Clearing the list means the next call carries only its own two parameters
                // instead of piling up earlier pairs.
                parametros.Clear();
            }
        }

        private static void ExcluirCategoria(Fornecedor f)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            // Follows the same per-category pattern as AssociarCategoria but calls the removal
            // procedure.
            foreach (Categoria c in f.Categorias)
            {
                parametros.Add(new MySqlParameter("pIdCategoria", c.ID));
                parametros.Add(new MySqlParameter("pIdFornecedor", f.ID));
                db.ExecuteNonQuery("ExcluirFornecedorCategoria", parametros.ToArray());
                parametros.Clear();
            }
        }

        public static void Atualizar(Fornecedor f)
        {
            string nomeSP = "AtualizarFornecedor";
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            parametros.Add(new MySqlParameter("pBairro", f.Bairro));
            parametros.Add(new MySqlParameter("pCelular", f.Celular));
            parametros.Add(new MySqlParameter("pCep", f.CEP));
            parametros.Add(new MySqlParameter("pCidade", f.Cidade));
            parametros.Add(new MySqlParameter("pEmail", f.Email));
            parametros.Add(new MySqlParameter("pEndereco", f.Endereco));
            parametros.Add(new MySqlParameter("pEstado", f.Estado));
            parametros.Add(new MySqlParameter("pNome", f.Nome));
            parametros.Add(new MySqlParameter("pTelefone1", f.Telefone1));
            parametros.Add(new MySqlParameter("pTelefone2", f.Telefone2));
            // The ID is the only parameter added beyond Inserir's list.
            parametros.Add(new MySqlParameter("pIdFornecedor", f.ID));
            db.ExecuteNonQuery(nomeSP, System.Data.CommandType.StoredProcedure, parametros.ToArray());
        }
    }
}
