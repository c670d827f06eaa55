-- Esquema do SisVendas: banco, usuário, tabelas e as stored procedures que os DAOs chamam.
-- Pode ser carregado mais de uma vez.
CREATE DATABASE IF NOT EXISTS sisvendas;
CREATE USER IF NOT EXISTS 'sisvendas'@'localhost' IDENTIFIED BY 'sisvendas';
GRANT ALL PRIVILEGES ON sisvendas.* TO 'sisvendas'@'localhost';
USE sisvendas;

CREATE TABLE IF NOT EXISTS tbContato (
    IdContato INT AUTO_INCREMENT PRIMARY KEY,
    Nome VARCHAR(100), Endereco VARCHAR(100), Email VARCHAR(100),
    Telefone1 VARCHAR(20), Telefone2 VARCHAR(20), Celular VARCHAR(20),
    Bairro VARCHAR(100), Cidade VARCHAR(100), Estado VARCHAR(2), Cep VARCHAR(10)
);
CREATE TABLE IF NOT EXISTS tbCliente (
    IdCliente INT AUTO_INCREMENT PRIMARY KEY,
    IdContato INT NOT NULL
);
CREATE TABLE IF NOT EXISTS tbObservacaoCliente (
    IdObservacao INT AUTO_INCREMENT PRIMARY KEY,
    IdCliente INT NOT NULL,
    IdUsuario INT,
    Observacao VARCHAR(500),
    DataObservacao DATETIME
);
CREATE TABLE IF NOT EXISTS tbFornecedor (
    IdFornecedor INT AUTO_INCREMENT PRIMARY KEY,
    IdContato INT NOT NULL
);
CREATE TABLE IF NOT EXISTS tbEstoque (
    IdEstoque INT AUTO_INCREMENT PRIMARY KEY,
    IdProduto INT,
    QtdEstoque INT,
    QtdMinEstoque INT,
    DataLancamento DATETIME
);
CREATE TABLE IF NOT EXISTS tbStatusVenda (
    IdStatusVenda INT AUTO_INCREMENT PRIMARY KEY,
    Nome VARCHAR(50),
    Descricao VARCHAR(200)
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE InserirContato(pNome VARCHAR(100), pBairro VARCHAR(100), pCelular VARCHAR(20), pCep VARCHAR(10), pCidade VARCHAR(100),
    pEmail VARCHAR(100), pEndereco VARCHAR(100), pEstado VARCHAR(2), pTelefone1 VARCHAR(20), pTelefone2 VARCHAR(20))
BEGIN
    INSERT INTO tbContato (Nome, Bairro, Celular, Cep, Cidade, Email, Endereco, Estado, Telefone1, Telefone2)
    VALUES (pNome, pBairro, pCelular, pCep, pCidade, pEmail, pEndereco, pEstado, pTelefone1, pTelefone2);
END$$

CREATE OR REPLACE PROCEDURE InserirCliente(pNome VARCHAR(100), pBairro VARCHAR(100), pCelular VARCHAR(20), pTelefone1 VARCHAR(20), pTelefone2 VARCHAR(20),
    pCep VARCHAR(10), pCidade VARCHAR(100), pEmail VARCHAR(100), pEndereco VARCHAR(100), pEstado VARCHAR(2), OUT pIdCliente INT)
BEGIN
    CALL InserirContato(pNome, pBairro, pCelular, pCep, pCidade, pEmail, pEndereco, pEstado, pTelefone1, pTelefone2);
    INSERT INTO tbCliente (IdContato) VALUES (LAST_INSERT_ID());
    SET pIdCliente = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE AtualizarCliente(pNome VARCHAR(100), pBairro VARCHAR(100), pCelular VARCHAR(20), pTelefone1 VARCHAR(20), pTelefone2 VARCHAR(20),
    pCep VARCHAR(10), pCidade VARCHAR(100), pEmail VARCHAR(100), pEndereco VARCHAR(100), pEstado VARCHAR(2), pIdCliente INT)
BEGIN
    UPDATE tbContato co INNER JOIN tbCliente cl ON cl.IdContato = co.IdContato
    SET co.Nome = pNome, co.Bairro = pBairro, co.Celular = pCelular, co.Telefone1 = pTelefone1, co.Telefone2 = pTelefone2,
        co.Cep = pCep, co.Cidade = pCidade, co.Email = pEmail, co.Endereco = pEndereco, co.Estado = pEstado
    WHERE cl.IdCliente = pIdCliente;
END$$

CREATE OR REPLACE PROCEDURE ExcluirCliente(pIdCliente INT)
BEGIN
    DELETE FROM tbObservacaoCliente WHERE IdCliente = pIdCliente;
    DELETE cl, co FROM tbCliente cl INNER JOIN tbContato co ON co.IdContato = cl.IdContato WHERE cl.IdCliente = pIdCliente;
END$$

CREATE OR REPLACE PROCEDURE InserirObservacaoCliente(pIdUsuario INT, pIdCliente INT, pObservacao VARCHAR(500), pDataObservacao DATETIME)
BEGIN
    INSERT INTO tbObservacaoCliente (IdUsuario, IdCliente, Observacao, DataObservacao)
    VALUES (pIdUsuario, pIdCliente, pObservacao, pDataObservacao);
END$$

-- Com pIdObservacaoCliente nulo, exclui todas as observações do cliente.
CREATE OR REPLACE PROCEDURE ExcluirObservacaoCliente(pIdCliente INT, pIdObservacaoCliente INT)
BEGIN
    DELETE FROM tbObservacaoCliente
    WHERE IdCliente = pIdCliente AND (pIdObservacaoCliente IS NULL OR IdObservacao = pIdObservacaoCliente);
END$$

CREATE OR REPLACE PROCEDURE InserirFornecedor(pBairro VARCHAR(100), pCelular VARCHAR(20), pCep VARCHAR(10), pCidade VARCHAR(100), pEmail VARCHAR(100),
    pEndereco VARCHAR(100), pEstado VARCHAR(2), pNome VARCHAR(100), pTelefone1 VARCHAR(20), pTelefone2 VARCHAR(20))
BEGIN
    CALL InserirContato(pNome, pBairro, pCelular, pCep, pCidade, pEmail, pEndereco, pEstado, pTelefone1, pTelefone2);
    INSERT INTO tbFornecedor (IdContato) VALUES (LAST_INSERT_ID());
END$$

CREATE OR REPLACE PROCEDURE AtualizarFornecedor(pBairro VARCHAR(100), pCelular VARCHAR(20), pCep VARCHAR(10), pCidade VARCHAR(100), pEmail VARCHAR(100),
    pEndereco VARCHAR(100), pEstado VARCHAR(2), pNome VARCHAR(100), pTelefone1 VARCHAR(20), pTelefone2 VARCHAR(20), pIdFornecedor INT)
BEGIN
    UPDATE tbContato co INNER JOIN tbFornecedor f ON f.IdContato = co.IdContato
    SET co.Nome = pNome, co.Bairro = pBairro, co.Celular = pCelular, co.Telefone1 = pTelefone1, co.Telefone2 = pTelefone2,
        co.Cep = pCep, co.Cidade = pCidade, co.Email = pEmail, co.Endereco = pEndereco, co.Estado = pEstado
    WHERE f.IdFornecedor = pIdFornecedor;
END$$

CREATE OR REPLACE PROCEDURE ExcluirFornecedor(pIdFornecedor INT)
BEGIN
    DELETE f, co FROM tbFornecedor f INNER JOIN tbContato co ON co.IdContato = f.IdContato WHERE f.IdFornecedor = pIdFornecedor;
END$$

CREATE OR REPLACE PROCEDURE InserirEstoque(pDataLancamento DATETIME, pQtdEstoque INT, pQtdMinEstoque INT, pIdProduto INT)
BEGIN
    INSERT INTO tbEstoque (DataLancamento, QtdEstoque, QtdMinEstoque, IdProduto)
    VALUES (pDataLancamento, pQtdEstoque, pQtdMinEstoque, pIdProduto);
END$$

CREATE OR REPLACE PROCEDURE AtualizarEstoque(pDataLancamento DATETIME, pQtdEstoque INT, pQtdMinEstoque INT, pIdEstoque INT)
BEGIN
    UPDATE tbEstoque SET DataLancamento = pDataLancamento, QtdEstoque = pQtdEstoque, QtdMinEstoque = pQtdMinEstoque
    WHERE IdEstoque = pIdEstoque;
END$$

CREATE OR REPLACE PROCEDURE ExcluirEstoqueProduto(pIdEstoque INT)
BEGIN
    DELETE FROM tbEstoque WHERE IdEstoque = pIdEstoque;
END$$

CREATE OR REPLACE PROCEDURE InserirStatusVenda(pNome VARCHAR(50), pDescricao VARCHAR(200))
BEGIN
    INSERT INTO tbStatusVenda (Nome, Descricao) VALUES (pNome, pDescricao);
END$$

DELIMITER ;
