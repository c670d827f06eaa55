/*
 * Inserts a client and its observation within one transaction opened and finished on
 * ClienteDAO.db.
 */
using SisVendas.Entidades;
using SisVendas.DataAccess;

namespace SisVendas.Facade
{
    public class ClienteFacade
    {
        public static void InserirCliente(Cliente c)
        {
            ClienteDAO.db.IniciarTransacao();
            // c.ID is assigned here, before InserirObsevacao receives c.
            c.ID = ClienteDAO.Inserir(c);
            ClienteDAO.InserirObsevacao(c);
            ClienteDAO.db.FinalizarTransacao();
        }
    }
}
