using SisVendas.Entidades;
using SisVendas.DataAccess;

namespace SisVendas.Facade
{
    public class ClienteFacade
    {
        public static void InserirCliente(Cliente c)
        {
            ClienteDAO.db.IniciarTransacao();
            // o ID retornado da requisição de inserção de contato deve ser setado no ID de Contato do Cliente
            ((Contato)c).ID = ClienteDAO.Inserir(c);
            // Execute a chamada de 'InserirObsevacao' e execute a finalização de transação.
            ClienteDAO.InserirObsevacao(c);
            ClienteDAO.db.FinalizarTransacao();
        }
    }
}
