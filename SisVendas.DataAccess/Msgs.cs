/*
 * Keeps the error text for a missing "conexao" connection-string setting.
 */
namespace SisVendas.DataAccess
{
    public class Msgs
    {
        public const string msgErroConnectionString = "A string de conexão \"conexao\" não foi informada no arquivo de configuração.";
    }
}
