/*
 * Integration tests that save clients through the facade into the database and then check what
 * ClienteDAO reads back after lookups, updates, note deletion and client deletion. Each test
 * creates its own client with a GUID-based name, so a lookup by name isolates that client from
 * rows left by other tests or runs.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SisVendas.DataAccess;
using SisVendas.Entidades;
using SisVendas.Facade;

namespace SisVendas.Teste
{
    [TestClass]
    public class ClienteTeste
    {
        /// <summary>
        /// Inserts a client with a unique name, a phone and one note per argument, each note
        /// credited to user 1. It returns the same instance, and the assertions assume
        /// InserirCliente fills in its ID.
        /// </summary>
        private static Cliente NovoCliente(params string[] observacoes)
        {
            Cliente cliente = new Cliente();
            cliente.Nome = "Cliente " + Guid.NewGuid().ToString("N");
            cliente.Telefone1 = "55501234";
            foreach (string obs in observacoes)
                cliente.Observacoes.Add(new ObservacaoCliente(DateTime.Now, new Usuario(1), obs));

            ClienteFacade.InserirCliente(cliente);
            return cliente;
        }

        [TestMethod]
        public void ConsultarTrazSoOsClientesDoTextoComSuasObservacoes()
        {
            Cliente cliente = NovoCliente("do primeiro");
            // A second client with two notes checks that the lookup returns neither its row nor
            // its notes.
            NovoCliente("do segundo 1", "do segundo 2");

            List<Cliente> encontrados = ClienteDAO.Consultar(cliente.Nome);

            Assert.AreEqual(1, encontrados.Count);
            Assert.AreEqual(cliente.ID, encontrados[0].ID);
            Assert.AreEqual(1, encontrados[0].Observacoes.Count);
            Assert.AreEqual("do primeiro", encontrados[0].Observacoes[0].Observacao);
            // A name that matches nothing is expected to give null rather than an empty list.
            Assert.IsNull(ClienteDAO.Consultar("Nenhum " + Guid.NewGuid().ToString("N")));
        }

        [TestMethod]
        public void AtualizarGravaNomeETelefone()
        {
            Cliente cliente = NovoCliente();
            // The lookup below uses the new name, so it finds the client only if the update wrote
            // the changed name.
            cliente.Nome += " alterado";
            cliente.Telefone2 = "55509999";

            ClienteDAO.Atualizar(cliente);

            Cliente gravado = ClienteDAO.Consultar(cliente.Nome)[0];
            Assert.AreEqual(cliente.ID, gravado.ID);
            Assert.AreEqual("55509999", gravado.Telefone2);
        }

        [TestMethod]
        public void ExcluirObsClienteExcluiAsDaListaOuTodasComListaNula()
        {
            Cliente cliente = NovoCliente("primeira", "segunda");
            Cliente gravado = ClienteDAO.Consultar(cliente.Nome)[0];
            // Removing index 1 leaves "primeira" in the list, yet "segunda" is expected to remain,
            // so ExcluirObsCliente must delete the notes still listed.
            gravado.Observacoes.RemoveAt(1);

            ClienteDAO.ExcluirObsCliente(gravado);

            List<ObservacaoCliente> restantes = ClienteDAO.Consultar(cliente.Nome)[0].Observacoes;
            Assert.AreEqual(1, restantes.Count);
            Assert.AreEqual("segunda", restantes[0].Observacao);

            // A null list is expected to delete every remaining note, and the client then reads
            // back with Observacoes null.
            gravado.Observacoes = null;
            ClienteDAO.ExcluirObsCliente(gravado);

            Assert.IsNull(ClienteDAO.Consultar(cliente.Nome)[0].Observacoes);
        }

        [TestMethod]
        public void ExcluirRemoveOCliente()
        {
            Cliente cliente = NovoCliente("observação");

            // Deleting a client that still has a note is expected to succeed and leave no match by
            // name.
            ClienteDAO.Excluir(cliente);

            Assert.IsNull(ClienteDAO.Consultar(cliente.Nome));
        }
    }
}
