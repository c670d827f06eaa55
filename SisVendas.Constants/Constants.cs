/*
 * Holds fixed values shared across the program: an enum of four operation modes and three groups
 * of string constants under DatabaseConstants, for procedure names, parameter names and column
 * names. Nothing here runs or keeps state; callers read these members directly. Because they are
 * const, C# copies each value into every assembly that uses it at compile time, so a changed value
 * only reaches other projects once they are rebuilt.
 */
namespace SisVendas.Constants
{
    /// <summary>
    /// GenericConstants
    /// </summary>
    public class GenericConstants
    {
        /// <summary>
        /// Each member has an explicit number, so casting to or from int always gives 0 to 3 even
        /// if the members are reordered. A value stored or compared as an int keeps its meaning
        /// only while these numbers stay the same.
        /// </summary>
        public enum ModoOperacao
        {
            Consulta = 0,
            Inclusao = 1,
            Edicao = 2,
            Exclusao = 3
        }
    }

    /// <summary>
    /// Constantes de Banco de Dados
    /// </summary>
    public class DatabaseConstants
    {
        /// <summary>
        /// Most values repeat the constant's own name character for character. The text is all that
        /// ties a value to what it names, so a misspelt value compiles and fails only when it is
        /// used.
        /// </summary>
        public class SPName
        {
            public const string InserirStatusVenda = "InserirStatusVenda";
            public const string InserirCliente = "InserirCliente";
            public const string ExcluirCliente = "ExcluirCliente";
            public const string AtualizarCliente = "AtualizarCliente";
            public const string InserirFornecedor = "InserirFornecedor";
            public const string AtualizarFornecedor = "AtualizarFornecedor";
            public const string ExcluirFornecedor = "ExcluirFornecedor";
            /// <summary>
            /// This pair and the three observation entries below are exceptions: the constant name
            /// is shortened, but the value is the full name. For example, ExcluirFornCategoria
            /// holds "ExcluirFornecedorCategoria". Search by value, not by constant name, when
            /// matching these against other code.
            /// </summary>
            public const string ExcluirFornCategoria = "ExcluirFornecedorCategoria";
            public const string InserirFornCategoria = "InserirFornecedorCategoria";
            public const string InserirObsCliente = "InserirObservacaoCliente";
            public const string ExcluirObsCliente = "ExcluirObservacaoCliente";
            public const string AtualizarObsCliente = "AtualizarObservacaoCliente";
            public const string InserirUsuario = "InserirUsuario";
            public const string ExcluirUsuario = "ExcluirUsuario";
            public const string AtualizarUsuario = "AtualizarUsuario";
            public const string InserirVenda = "InserirVenda";
            public const string ExcluirVenda = "ExcluirVenda";
            public const string AtualizarVenda = "AtualizarVenda";
            public const string InserirVendaCredito = "InserirVendaCredito";
            public const string ExcluirVendaCredito = "ExcluirVendaCredito";
            public const string AtualizarVendaCredito = "AtualizarVendaCredito";
            public const string InserirVendaMesa = "InserirVendaMesa";
            public const string ExcluirVendaMesa = "ExcluirVendaMesa";
            public const string AtualizarVendaMesa = "AtualizarVendaMesa";
            public const string InserirItemVenda = "InserirItemVenda";
            public const string ExcluirItemVenda = "ExcluirItemVenda";
            public const string AtualizarItemVenda = "AtualizarItemVenda";
            public const string InserirEstoque = "InserirEstoque";
            public const string ExcluirEstoqueProduto = "ExcluirEstoqueProduto";
            public const string AtualizarEstoque = "AtualizarEstoque";
            public const string InserirProduto = "InserirProduto";
            public const string ExcluirProduto = "ExcluirProduto";
            public const string AtualizarProduto = "AtualizarProduto";
        }

        /// <summary>
        /// Each value is the matching Colunas value with a leading "p". For example, IdCliente is
        /// "pIdCliente" here and "IdCliente" in Colunas. Keep both classes in step when a name
        /// changes.
        /// </summary>
        public class Parametros
        {
            public const string IdUsuario = "pIdUsuario";
            public const string IdCliente = "pIdCliente";
            public const string IdFornecedor = "pIdFornecedor";
            public const string IdProduto = "pIdProduto";
            public const string IdObservacao = "pIdObservacao";
            public const string IdCategoria = "pIdCategoria";
            public const string IdVenda = "pIdVenda";
            public const string IdItemVenda = "pIdItemVenda";
            public const string IdEstoque = "pIdEstoque";
            public const string IdFormaPagamento = "pIdFormaPagamento";
            public const string IdStatusVenda = "pIdStatusVenda";
            public const string IdObservacaoCliente = "pIdObservacaoCliente";
            public const string Descricao = "pDescricao";
            public const string Nome = "pNome";
            public const string Endereco = "pEndereco";
            public const string Email = "pEmail";
            public const string Bairro = "pBairro";
            public const string Cidade = "pCidade";
            public const string Estado = "pEstado";
            public const string Cep = "pCep";
            public const string Telefone1 = "pTelefone1";
            public const string Telefone2 = "pTelefone2";
            public const string Celular = "pCelular";
            public const string DataObservacao = "pDataObservacao";
            public const string DataVenda = "pDataVenda";
            public const string DataPagamento = "pDataPagamento";
            public const string Observacao = "pObservacao";
            /// <summary>
            /// The constant name and its value differ here. QtdEstoqueMinimo holds
            /// "pQtdMinEstoque", and Colunas.QtdEstoqueMinimo holds "QtdMinEstoque", so the "p"
            /// prefix rule still holds between the two values.
            /// </summary>
            public const string QtdEstoqueMinimo = "pQtdMinEstoque";
            public const string QtdEstoque = "pQtdEstoque";
            public const string Quantidade = "pQuantidade";
            public const string ValorCompra = "pValorCompra";
            public const string ValorVenda = "pValorVenda";
            public const string UnidadeMedida = "pUnidadeMedida";
            public const string CodigoBarras = "pCodigoBarras";
            public const string Ativo = "pAtivo";
            /// <summary>
            /// DataLancamento and Consulta have no entry in Colunas, so these two are the only
            /// parameters without a paired column constant.
            /// </summary>
            public const string DataLancamento = "pDataLancamento";
            public const string Consulta = "pConsulta";
        }

        /// <summary>
        /// Values carry no prefix. Each one equals the constant's name, except QtdEstoqueMinimo,
        /// whose value is "QtdMinEstoque", and IdCategorira, whose value is "IdCategoria". Code
        /// that looks up a column by the constant gets the value text, not the constant's name.
        /// </summary>
        public class Colunas
        {
            public const string IdUsuario = "IdUsuario";
            public const string IdCliente = "IdCliente";
            public const string IdFornecedor = "IdFornecedor";
            public const string IdProduto = "IdProduto";
            public const string IdObservacao = "IdObservacao";
            public const string IdCategorira = "IdCategoria";
            public const string IdVenda = "IdVenda";
            public const string IdItemVenda = "IdItemVenda";
            public const string IdEstoque = "IdEstoque";
            public const string IdFormaPagamento = "IdFormaPagamento";
            public const string IdStatusVenda = "IdStatusVenda";
            public const string IdObservacaoCliente = "IdObservacaoCliente";
            public const string Descricao = "Descricao";
            public const string Nome = "Nome";
            public const string Endereco = "Endereco";
            public const string Email = "Email";
            public const string Bairro = "Bairro";
            public const string Cidade = "Cidade";
            public const string Estado = "Estado";
            public const string Cep = "Cep";
            public const string Telefone1 = "Telefone1";
            public const string Telefone2 = "Telefone2";
            public const string Celular = "Celular";
            public const string DataObservacao = "DataObservacao";
            public const string DataVenda = "DataVenda";
            public const string DataPagamento = "DataPagamento";
            public const string Observacao = "Observacao";
            /// <summary>
            /// Renaming this value also means updating Parametros.QtdEstoqueMinimo, or the two
            /// values will no longer differ by just the "p" prefix.
            /// </summary>
            public const string QtdEstoqueMinimo = "QtdMinEstoque";
            public const string QtdEstoque = "QtdEstoque";
            public const string Quantidade = "Quantidade";
            public const string ValorCompra = "ValorCompra";
            public const string ValorVenda = "ValorVenda";
            public const string UnidadeMedida = "UnidadeMedida";
            public const string CodigoBarras = "CodigoBarras";
            public const string Ativo = "Ativo";
        }
    }
}
