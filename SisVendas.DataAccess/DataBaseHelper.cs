/*
 * Wraps one MySqlConnection per instance and runs text queries, non-queries, scalars and stored
 * procedures on it, opening the connection before each call and closing it afterward. An optional
 * transaction held in _myTransaction changes that cycle. Once IniciarTransacao starts it, commands
 * join it and the connection stays open until FinalizarTransacao or CancelarTransacao ends it.
 * Query results come back as a DataTable, or as a List<T> filled by reflection in GetList. Errors
 * inside the execute methods are caught, the connection is closed where no transaction is active,
 * and the same exception is thrown again.
 */
using System;
using System.Collections.Generic;

using System.Configuration;
using MySql.Data.MySqlClient;
using System.Data;
using System.Reflection;
 
namespace SisVendas.DataAccess
{
   public class DataBaseHelper
   {
      #region Propriedades
      /// <summary>
      /// Non-null only between IniciarTransacao and FinalizarTransacao or CancelarTransacao. While
      /// it is set, OpenConnection and CloseConection do nothing.
      /// </summary>
      private MySqlTransaction _myTransaction;
      private MySqlConnection myBdConnection;
      private string nomeStringConexao;
      public MySqlConnection MyBdConnection
      {
         get { return myBdConnection; }
         set { myBdConnection = value; }
      }
      public string NomeStringConexao
      {
         get { return nomeStringConexao; }
         set { nomeStringConexao = value; }
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Reads the "conexao" entry from the application's connection strings, and an empty value
      /// throws ApplicationException before any connection is created. The connection starts closed
      /// and is opened only by the execute and transaction methods.
      /// </summary>
      public DataBaseHelper()

      {
         NomeStringConexao = ConfigurationManager.ConnectionStrings["conexao"].ConnectionString;

         if (string.IsNullOrEmpty(NomeStringConexao))
            throw new ApplicationException(Msgs.msgErroConnectionString);

         MyBdConnection = new MySqlConnection(NomeStringConexao);

      }
      #endregion 

      #region Metodos Privados
      private string GetCorrectParameterName(string parameterName)
      {
         if (parameterName[0] != '@')
         { parameterName = "@" + parameterName; }

         return parameterName;

      }
      #endregion
      #region Funcoes
      public static DataBaseHelper Create()
      { return new DataBaseHelper(); }

      #endregion
      #region Metodos Comuns
      /// <summary>
      /// Opens only when no transaction is active and the connection is closed, so calling it on an
      /// open connection does nothing.
      /// </summary>
      public void OpenConnection()
      {
         if (_myTransaction == null)
         {
            if (MyBdConnection.State == ConnectionState.Closed)
            {
               MyBdConnection.Open();
            }
         }
      }
      /// <summary>
      /// Does nothing while a transaction is active, which keeps the connection open for the
      /// transaction's later commands.
      /// </summary>
      public void CloseConection()
      {
         if (_myTransaction == null)
            MyBdConnection.Close();
      }

      public MySqlParameter BuildParameter(string nome, object valor, DbType tipo, int size)
      {
         MySqlParameter param = new MySqlParameter(GetCorrectParameterName(nome), valor);
         param.DbType = tipo;
         param.Size = size;
         return param;
      }


      public void BuildParameter(string nome, object valor, DbType tipo, int size, List<MySqlParameter> listParametros)
      {
         MySqlParameter param = BuildParameter(nome, valor, tipo, size);

         listParametros.Add(param);
      }

      /// <summary>
      /// The driver sets the value after execution and the caller reads it from param.Value, as
      /// ClienteDAO.Inserir does. The size argument sets Size, for example 32 there.
      /// </summary>
      public MySqlParameter BuildOutPutParameter(string nome, DbType tipo, int size)
      {
         MySqlParameter param = new MySqlParameter();

         param.ParameterName = this.GetCorrectParameterName(nome);
         param.DbType = tipo;
         param.Size = size;
         param.Direction = ParameterDirection.Output;
         return param;
      }
      public void BuildOutPutParameter(string nome, DbType tipo, int size, List<MySqlParameter> listParametros)
      {
         MySqlParameter param = BuildOutPutParameter(nome, tipo, size);

         listParametros.Add(param);
      }

      #endregion
      #region Querys Executa
      public static MySqlCommand _myCommand = new MySqlCommand();


      /// <summary>
      /// Runs the command on whatever connection it already has, so the caller must have opened
      /// that connection first.
      /// </summary>
      public void ExecuteNonQuery( MySqlCommand command)
      {
         command.ExecuteNonQuery();
      }
      /// <summary>
      /// When openConnection is true, MyBdConnection is opened before the command and closed after
      /// it. This matters only if the command uses MyBdConnection, and during a transaction both
      /// steps do nothing.
      /// </summary>
      public void ExecuteNonQuery(MySqlCommand command,bool openConnection)
      {
         if (openConnection)
         {
            this.OpenConnection();
         }
        
         this.ExecuteNonQuery(command);

         if (openConnection)
         {
            this.CloseConection();
         }
      }

      /// <summary>
      /// Runs all commands in one local transaction that is separate from _myTransaction. They
      /// commit together; on the first failure the transaction is rolled back and the exception is
      /// thrown again after the connection closes. Expects MyBdConnection to be closed on entry,
      /// since Open is called directly, and each command to be bound to MyBdConnection.
      /// </summary>
      public void ExecuteCommands(params MySqlCommand[] commands)
      {
         Exception ex = null;
         MySqlTransaction transaction = null;

         try
         {
            this.MyBdConnection.Open();

            transaction = this.MyBdConnection.BeginTransaction();

            for (int i = 0; i < commands.Length; i++)
            {
               // Enlists each command in the transaction before running it.
               commands[i].Transaction = transaction;
               this.ExecuteNonQuery(commands[i]);
            }


            transaction.Commit();
            this.MyBdConnection.Close();
         }
         catch (Exception ex1)
         {

            if (transaction != null)
               transaction.Rollback();
            ex = ex1;

         }
         finally
         {
            this.MyBdConnection.Close();
         }

         if (ex != null)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Runs the query as plain text and fills a DataTable with the result rows; parameters may be
      /// null. Inside a transaction the command joins _myTransaction and the connection stays open
      /// for the next step.
      /// </summary>
      public DataTable ExecuteQueryWithResult(string query, params MySqlParameter[] parameters)
      {
         Exception ex = null;
         DataTable dt = new DataTable();
         try
         {
            if (_myTransaction == null)
               this.OpenConnection();

            MySqlCommand myCommand = MyBdConnection.CreateCommand();
            myCommand.CommandText = query;

            if (_myTransaction != null)
               myCommand.Transaction = _myTransaction;

            if (parameters != null)
               myCommand.Parameters.AddRange(parameters);

            MySqlDataAdapter myAdapter = new MySqlDataAdapter(myCommand);
            myAdapter.Fill(dt);

            if (_myTransaction == null)
               this.CloseConection();
         }
         catch (Exception e)
         {
            ex = e;
         }
         finally
         {
            CloseConection();
         }
         // The exception was held until finally had closed the connection, and is thrown again
         // here.
         if (ex != null)
         {
            throw ex;
         }

         return dt;
      }
      /// <summary>
      /// Executa Query e retorna uma lista
      /// </summary>
      /// <typeparam name="T">Tipo de lista</typeparam>
      /// <param name="query">Query</param>
      /// <param name="parameters">Parametros</param>
      /// <returns></returns>
      public List<T> ExecuteQueryWithResult<T>(string query, params MySqlParameter[] parameters) where T : new()
      {
         // Follows the same steps as the DataTable overload, then turns the table into a List<T>
         // with GetList. T therefore needs a parameterless constructor and properties named like
         // the columns.
         Exception ex = null;
         DataTable dt = new DataTable();
         try
         {
            if (_myTransaction == null)
               this.OpenConnection();

            MySqlCommand myCommand = MyBdConnection.CreateCommand();
            myCommand.CommandText = query;

            if (_myTransaction != null)
               myCommand.Transaction = _myTransaction;

            if (parameters != null)
               myCommand.Parameters.AddRange(parameters);

            MySqlDataAdapter myAdapter = new MySqlDataAdapter(myCommand);
            myAdapter.Fill(dt);

            if (_myTransaction == null)
               this.CloseConection();
         }
         catch (Exception e)
         {
            ex = e;
         }
         finally
         {
            CloseConection();
         }
         if (ex != null)
         {
            throw ex;
         }

         return GetList<T>(dt);
      }
    
      /// <summary>
      /// Opens the connection and starts _myTransaction, and every later execute call on this
      /// instance joins it until FinalizarTransacao commits or CancelarTransacao rolls back.
      /// Expects the connection to be closed, since Open is called directly.
      /// </summary>
      public void IniciarTransacao()
      {
         this.MyBdConnection.Open();
         _myTransaction = this.MyBdConnection.BeginTransaction();
      }
      /// <summary>
      /// Rolls back, clears the field and closes the connection. Does nothing when no transaction
      /// is active, so a second call has no effect.
      /// </summary>
      public void CancelarTransacao()
      {
         if (_myTransaction != null)
         {
            _myTransaction.Rollback();
            _myTransaction = null;
            this.MyBdConnection.Close();
         }
      }
      /// <summary>
      /// Commits, then clears the field so later calls go back to opening and closing per call, and
      /// closes the connection.
      /// </summary>
      public void FinalizarTransacao()
      {
         if (_myTransaction != null)
         {
            _myTransaction.Commit();
            _myTransaction = null;
            this.MyBdConnection.Close();
         }
      }

      public void ExecuteNonQuery(string query, params MySqlParameter[] parameters)
      {
          this.ExecuteNonQuery(query, CommandType.Text,parameters);
      }
      /// <summary>
      /// Runs a text statement or a stored procedure, depending on tipoComando, and discards any
      /// result. The parameter array goes to AddRange with no null check, so callers pass an array,
      /// possibly empty, as the DAOs do with ToArray().
      /// </summary>
      public void ExecuteNonQuery(string query, CommandType tipoComando, params MySqlParameter[] parameters)
      {
         Exception ex = null;
         try
         {
            this.OpenConnection();

            MySqlCommand myCommand = MyBdConnection.CreateCommand();
            myCommand.CommandText = query;
            myCommand.CommandType = tipoComando;

            if (_myTransaction != null)
               myCommand.Transaction = _myTransaction;

            myCommand.Parameters.AddRange(parameters);

            ExecuteNonQuery(myCommand);

            // Inside a transaction this close does nothing, since CloseConection checks
            // _myTransaction.
            this.CloseConection();

         }
         catch (Exception e)
         {
            ex = e;
         }
         finally
         {
            if (_myTransaction == null)
               CloseConection();
         }
         if (ex != null)
         {
            throw ex;
         }
      }



      public object ExecuteScalar(string query, params MySqlParameter[] parameters)
      {
         return this.ExecuteScalar(query, CommandType.Text, parameters);
      }


      /// <summary>
      /// Returns the first column of the first row, or null when the statement yields no rows, and
      /// that result replaces the initial -1 on success. Output parameters are filled on the
      /// MySqlParameter objects passed in, which ClienteDAO.Inserir relies on.
      /// </summary>
      public object ExecuteScalar(string query, CommandType commandType, params MySqlParameter[] parameters)
      {

         Exception ex = null;
         object returnObj = -1;
         try
         {
            this.OpenConnection();

            MySqlCommand myCommand = MyBdConnection.CreateCommand();
            myCommand.CommandType = commandType;   
            myCommand.CommandText = query;

            if (_myTransaction != null)
               myCommand.Transaction = _myTransaction;

            myCommand.Parameters.AddRange(parameters);

            returnObj = myCommand.ExecuteScalar();

            this.CloseConection();
         }
         catch (Exception e)
         {
            ex = e;
         }
         finally
         {
            if (_myTransaction == null)
               CloseConection();
         }
         if (ex != null)
         {
            throw ex;
         }

         return returnObj;
      }
      /// <summary>
      /// Função responsavel por montar uma lista atravez de um datatable
      /// </summary>
      /// <typeparam name="T">Tipo da Lista</typeparam>
      /// <param name="dt">DataTable</param>
      /// <returns></returns>
      public List<T> GetList<T>(DataTable dt) where T : new()
      {
         // Builds one T per row and copies columns into public properties that have the same name.
         // Only Int32, Boolean and String properties are set; all others keep their default.
         List<T> listT = new List<T>();
         T t;
         foreach (DataRow row in dt.Rows)
         {
            t = new T();

            // Properties are read again for each row, and the list is the same every time for a
            // given T.
            PropertyInfo[] propriedades = t.GetType().GetProperties();

            foreach (PropertyInfo propI in propriedades)
            {

               //confere se o nome da propriedade existe no DataTable. 
               if (dt.Columns.IndexOf(propI.Name) > -1)
               {

                  // Int and bool columns that hold NULL are skipped, leaving 0 or false. Values go
                  // through ToString and then Parse, so a stored 7 becomes "7" and then 7, and
                  // bool.Parse accepts only text such as "True" or "False".
                  if (propI.PropertyType.Equals(typeof(System.Int32)) && row[propI.Name] != DBNull.Value)
                     propI.SetValue(t, int.Parse(row[propI.Name].ToString()), null);

                  if (propI.PropertyType.Equals(typeof(System.Boolean)) && row[propI.Name] != DBNull.Value)
                     propI.SetValue(t, bool.Parse(row[propI.Name].ToString()), null);

                  // Strings are set even for NULL, because DBNull's string form is empty, which
                  // gives "" instead of null.
                  if (propI.PropertyType.Equals(typeof(System.String)))
                     propI.SetValue(t, row[propI.Name].ToString(), null);
               }
            }
            listT.Add(t);
         }
         return listT;
      }
      #endregion
   }
}
