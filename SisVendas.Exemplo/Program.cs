/*
 * Builds a sample client with phones, city, state and two notes by user 1. It saves the client
 * through the facade, then reads back the clients matching its name and prints each one with its
 * notes.
 */
using System;
using SisVendas.DataAccess;
using SisVendas.Entidades;
using SisVendas.Facade;

namespace SisVendas.Exemplo
{
    class Program
    {
        static void Main(string[] args)
        {
            Cliente cliente = new Cliente();
            // The tick suffix makes each run's name distinct, so the lookup below finds this run's
            // client and not earlier ones.
            cliente.Nome = "Cliente Exemplo " + DateTime.Now.Ticks;
            cliente.Telefone1 = "2155501234";
            cliente.Celular = "21955509876";
            cliente.Cidade = "Rio de Janeiro";
            cliente.Estado = "RJ";
            cliente.Observacoes.Add(new ObservacaoCliente(DateTime.Now, new Usuario(1), "Prefere entrega pela manhã"));
            cliente.Observacoes.Add(new ObservacaoCliente(DateTime.Now, new Usuario(1), "Paga à vista"));

            ClienteFacade.InserirCliente(cliente);

            // The tests expect Consultar to return null, not an empty list, when nothing matches;
            // here the insert just above supplies the match.
            foreach (Cliente c in ClienteDAO.Consultar(cliente.Nome))
            {
                Console.WriteLine(c.ID + " - " + c.Nome + " - " + c.Telefone1 + " - " + c.Cidade + "/" + c.Estado);
                foreach (ObservacaoCliente obs in c.Observacoes)
                    Console.WriteLine("    " + obs.DataObservacao + ": " + obs.Observacao);
            }
        }
    }
}
