/*
 * Defines measurement units and the product record. Produto gathers its own name, prices, barcode
 * and active flag with references to a Fornecedor, a Categoria and an Estoque, all set by one
 * constructor. The referenced objects are stored, not copied, so a change made through
 * Produto.Estoque is seen by any other holder of that same Estoque object.
 */
namespace SisVendas.Entidades
{
    /// <summary>
    /// Numbered from 1, so default(UnidadeMedida) is 0, which has no name here.
    /// </summary>
    public enum UnidadeMedida
    {
        Metros = 1,
        Unidade = 2,
        Litros = 3,
        Kilos = 4,
        Centimetros = 5
    }

    public class Produto
    {
        private int _id;
        private string _nome;
        private string _descricao;
        private bool _ativo;
        /// <summary>
        /// Prices are double, so they follow binary floating point: for instance 0.1 + 0.2 gives
        /// 0.30000000000000004, and sums of prices may need rounding before display or comparison.
        /// </summary>
        private double _valor_venda;
        private double _valor_compra;
        private string _codigo_barras;
        private Fornecedor _fornecedor;
        private Categoria _categoria;
        private UnidadeMedida _unidade_medida;
        private Estoque _estoque;

        /// <summary>
        /// Every field must be supplied; there is no parameterless constructor, and null is
        /// accepted for the references and strings without any check.
        /// </summary>
        public Produto(int id, string nome, string descricao, bool ativo, double valorVenda, double valorCompra, string codigoBarras, Fornecedor fornecedor, Categoria categoria, UnidadeMedida unidadeMedida, Estoque estoque)
        {
            _id = id;
            _nome = nome;
            _descricao = descricao;
            _ativo = ativo;
            _valor_venda = valorVenda;
            _valor_compra = valorCompra;
            _codigo_barras = codigoBarras;
            _fornecedor = fornecedor;
            _categoria = categoria;
            _unidade_medida = unidadeMedida;
            _estoque = estoque;
        }

        public Categoria Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        public UnidadeMedida UnidadeMedida
        {
            get { return _unidade_medida; }
            set { _unidade_medida = value; }
        }

        public Fornecedor Fornecedor
        {
            get { return _fornecedor; }
            set { _fornecedor = value; }
        }

        public Estoque Estoque
        {
            get { return _estoque; }
            set { _estoque = value; }
        }

        public bool Ativo
        {
            get
            {
                return _ativo;
            }
            set
            {
                _ativo = value;
            }
        }

        public string CodigoBarras
        {
            get
            {
                return _codigo_barras;
            }
            set
            {
                _codigo_barras = value;
            }
        }

        public string Descricao
        {
            get
            {
                return _descricao;
            }
            set
            {
                _descricao = value;
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Nome
        {
            get
            {
                return _nome;
            }
            set
            {
                _nome = value;
            }
        }

        /// <summary>
        /// ValorCompra and ValorVenda are independent; nothing here keeps the sale price above the
        /// purchase price, so a margin such as 5.0 - 7.0 = -2.0 is possible.
        /// </summary>
        public double ValorCompra
        {
            get
            {
                return _valor_compra;
            }
            set
            {
                _valor_compra = value;
            }
        }

        public double ValorVenda
        {
            get
            {
                return _valor_venda;
            }
            set
            {
                _valor_venda = value;
            }
        }
    }
}
