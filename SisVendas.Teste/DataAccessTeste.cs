/*
 * Integration tests for the data-access layer against a MySQL database, mostly through one shared
 * DataBaseHelper. They cover insert, update and delete for suppliers and stock, single inserts of
 * statuses and contacts, batched commands and typed queries. They also test starting, cancelling
 * and committing a transaction on StatusDAO's own helper. GUID names and random product IDs let
 * each where clause find only the rows the current run wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MySql.Data.MySqlClient;
using SisVendas.DataAccess;
using SisVendas.Entidades;

namespace SisVendas.Teste
{
    [TestClass]
    public class DataAccessTeste
    {
        /// <summary>
        /// Shared by all tests; both Ler and InserirStatus work on its connection.
        /// </summary>
        private static DataBaseHelper db = new DataBaseHelper();

        /// <summary>
        /// Runs a query whose single parameter must be named pValor and returns the rows as a
        /// DataTable.
        /// </summary>
        private static DataTable Ler(string query, object valor)
        {
            return db.ExecuteQueryWithResult(query, new MySqlParameter("pValor", valor));
        }

        /// <summary>
        /// Builds an insert on the helper's connection without running it, so the caller decides
        /// whether it runs alone or in a batch.
        /// </summary>
        private static MySqlCommand InserirStatus(string nome)
        {
            MySqlCommand command = new MySqlCommand("insert into tbStatusVenda (Nome) values (@pNome)", db.MyBdConnection);
            command.Parameters.AddWithValue("pNome", nome);
            return command;
        }

        [TestMethod]
        public void FornecedorInserirAtualizarExcluir()
        {
            string nome = "Fornecedor " + Guid.NewGuid().ToString("N");
            string query = "select f.IdFornecedor, co.Telefone1 from tbFornecedor f inner join tbContato co on co.IdContato = f.IdContato where co.Nome = @pValor";
            // Starts with ID 0; the real key is read back from the join after insertion.
            Fornecedor f = new Fornecedor(null, 0, nome, "Rua A, 1", "vendas@fornecedor.example", "55501234", null, null, "Centro", "Niterói", "RJ", "24000-000");

            FornecedorDAO.Inserir(f);
            DataTable dt = Ler(query, nome);
            Assert.AreEqual(1, dt.Rows.Count);

            // Update and delete need the generated key, so it is copied from the query result into
            // the object.
            f.ID = int.Parse(dt.Rows[0]["IdFornecedor"].ToString());
            f.Telefone1 = "55509999";
            FornecedorDAO.Atualizar(f);
            Assert.AreEqual("55509999", Ler(query, nome).Rows[0]["Telefone1"]);

            FornecedorDAO.Excluir(f);
            Assert.AreEqual(0, Ler(query, nome).Rows.Count);
        }

        [TestMethod]
        public void EstoqueInserirAtualizarExcluir()
        {
            // A random product ID of at least one million makes a clash with existing stock rows
            // unlikely, since stock rows are looked up by product.
            int idProduto = new Random().Next(1000000, int.MaxValue);
            string query = "select IdEstoque, QtdEstoque from tbEstoque where IdProduto = @pValor";
            Estoque e = new Estoque(0, 10, 2, DateTime.Today);

            EstoqueDAO.Inserir(e, idProduto);
            DataTable dt = Ler(query, idProduto);
            Assert.AreEqual(1, dt.Rows.Count);

            e.ID = int.Parse(dt.Rows[0]["IdEstoque"].ToString());
            e.QuantidadeEstoque = 7;
            EstoqueDAO.Atualizar(e);
            dt = Ler(query, idProduto);
            // Together with the value check below, one row shows the update changed the existing
            // record and did not add another.
            Assert.AreEqual(1, dt.Rows.Count);
            Assert.AreEqual(7, dt.Rows[0]["QtdEstoque"]);

            EstoqueDAO.Excluir(e);
            Assert.AreEqual(0, Ler(query, idProduto).Rows.Count);
        }

        [TestMethod]
        public void StatusInserir()
        {
            string nome = Guid.NewGuid().ToString("N");

            // The first string is matched as Nome and the second is read back as Descricao.
            StatusDAO.Inserir(nome, "Aguardando pagamento");

            Assert.AreEqual("Aguardando pagamento", Ler("select Descricao from tbStatusVenda where Nome = @pValor", nome).Rows[0]["Descricao"]);
        }

        [TestMethod]
        public void ContatoInserir()
        {
            Contato c = new Contato();
            c.Nome = "Contato " + Guid.NewGuid().ToString("N");
            c.Email = "contato@mail.example";

            ContatoDAO.Inserir(c);

            Assert.AreEqual("contato@mail.example", Ler("select Email from tbContato where Nome = @pValor", c.Nome).Rows[0]["Email"]);
        }

        [TestMethod]
        public void ExecuteCommandsGravaTudoOuNada()
        {
            string nome = Guid.NewGuid().ToString("N");

            // Both inserts go in one call, and both are expected to be written.
            db.ExecuteCommands(InserirStatus(nome + " 1"), InserirStatus(nome + " 2"));
            Assert.AreEqual(2, Ler("select * from tbStatusVenda where Nome like @pValor", nome + " %").Rows.Count);

            MySqlCommand invalido = new MySqlCommand("insert into tbInexistente values (1)", db.MyBdConnection);
            // The valid insert runs first and the missing table then makes the batch throw. The
            // next check expects the first insert to be gone, so a batch is all-or-nothing.
            Assert.ThrowsException<MySqlException>(() => db.ExecuteCommands(InserirStatus(nome), invalido));
            Assert.AreEqual(0, Ler("select * from tbStatusVenda where Nome = @pValor", nome).Rows.Count);
        }

        [TestMethod]
        public void ExecuteQueryWithResultPreencheListaTipada()
        {
            string nome = "Contato " + Guid.NewGuid().ToString("N");
            db.ExecuteNonQuery("insert into tbContato (Nome, Telefone1) values (@pNome, '55501234')", new MySqlParameter("pNome", nome));

            // Column aliases must match property names: IdContato is aliased to ID so that it
            // fills Contato.ID.
            List<Contato> contatos = db.ExecuteQueryWithResult<Contato>("select IdContato as ID, Nome, Telefone1 from tbContato where Nome = @pNome", new MySqlParameter("pNome", nome));

            Assert.AreEqual(1, contatos.Count);
            Assert.IsTrue(contatos[0].ID > 0);
            Assert.AreEqual(nome, contatos[0].Nome);
            Assert.AreEqual("55501234", contatos[0].Telefone1);
            // The left join finds no client row, so the ID column is null; the typed mapping is
            // expected to leave ID at its default 0 instead of failing.
            Assert.AreEqual(0, db.ExecuteQueryWithResult<Contato>("select cl.IdCliente as ID, co.Nome from tbContato co left join tbCliente cl on cl.IdContato = co.IdContato where co.Nome = @pNome", new MySqlParameter("pNome", nome))[0].ID);
        }

        [TestMethod]
        public void TransacaoCanceladaNaoGravaEFinalizadaGrava()
        {
            string nome = Guid.NewGuid().ToString("N");

            // The transaction is started on StatusDAO's own helper, not on the shared one.
            StatusDAO.db.IniciarTransacao();
            StatusDAO.Inserir(nome + " cancelado", "");
            // Runs on the shared helper with true as the second argument; the last assertion
            // expects this row to survive the cancel below, so it falls outside StatusDAO's
            // transaction.
            db.ExecuteNonQuery(InserirStatus(nome + " fora"), true);
            // Cancelling discards the "cancelado" insert, as the first assertion checks.
            StatusDAO.db.CancelarTransacao();

            StatusDAO.db.IniciarTransacao();
            StatusDAO.Inserir(nome + " finalizado", "");
            // Committing keeps the "finalizado" row.
            StatusDAO.db.FinalizarTransacao();

            Assert.AreEqual(0, Ler("select * from tbStatusVenda where Nome = @pValor", nome + " cancelado").Rows.Count);
            Assert.AreEqual(1, Ler("select * from tbStatusVenda where Nome = @pValor", nome + " finalizado").Rows.Count);
            Assert.AreEqual(1, Ler("select * from tbStatusVenda where Nome = @pValor", nome + " fora").Rows.Count);
        }
    }
}
