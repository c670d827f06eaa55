/*
 * Checks that saving a customer through the facade persists both the customer and its
 * observations: it fills a customer with two notes, inserts it, then reads it back through the
 * data-access layer and counts the stored notes. The test writes to a real database on each run.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SisVendas.DataAccess;
using SisVendas.Entidades;
using SisVendas.Facade;

namespace SisVendas.Teste
{
    [TestClass]
    public class UnitTest1
    {

        private TestContext testContextInstance;

        public UnitTest1()
        {
            // Constructing the class runs the whole insert-and-check routine, so an assertion
            // failure here throws from the constructor.
            TestesBaseDados();
        }

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void TestesBaseDados()
        {
            Cliente cliente = new Cliente();
            cliente.Nome = "Ana Souza Lima";
            cliente.Telefone1 = "55501234";
            cliente.Telefone2 = "55501234";
            cliente.Celular = "55509876";
            cliente.CEP = "00000-000";
            cliente.Cidade = "Rio de Janeiro";
            cliente.Estado = "RJ";
            cliente.Email = "ana.lima@mail.example";
            cliente.Bairro = "Centro";
            cliente.Endereco = "Rua Exemplo, 100";

            cliente.Observacoes.Add(new ObservacaoCliente(DateTime.Now, new Usuario(1), "teste"));
            cliente.Observacoes.Add(new ObservacaoCliente(DateTime.Now, new Usuario(1), "teste2"));

            ClienteFacade.InserirCliente(cliente);

            // This passes only if InserirCliente writes the new key back into the same object.
            Assert.IsTrue(cliente.ID > 0);
            // Lookup by name can return earlier rows with the same name, so filtering by ID picks
            // this run's record; if none matches, Find returns null and the next line throws.
            Cliente gravado = ClienteDAO.Consultar(cliente.Nome).Find(c => c.ID == cliente.ID);
            Assert.AreEqual(2, gravado.Observacoes.Count);
        }

    }
}
