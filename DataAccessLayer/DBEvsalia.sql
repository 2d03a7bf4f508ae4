-- Banco de dados do Evsalia no PostgreSQL (no lugar do DBEvsalia.mdf do SQL Server).
-- Nomes sem aspas: dbo.EXAMES é dbo.exames. O banco precisa ser UTF8 (o '°' de NORMALREF).
-- Carregar num banco vazio (o test.sh apaga o esquema dbo antes):
--   psql -h localhost -U evsalia -d dbevsalia -v ON_ERROR_STOP=1 -f DBEvsalia.sql
SET client_encoding = 'UTF8';

CREATE SCHEMA dbo;

-- Tabelas, com os tipos do DbType de cada ColumnAttribute

CREATE TABLE dbo.CONFIGURA (
    DIREXAME varchar(255) NOT NULL,
    BRILHOVIDEO integer,
    OLHO integer,
    PROGRAMA integer,
    ESTRATEGIA integer,
    MONITORAMENTO integer,
    ALVO integer,
    LIMIARFOVEAL varchar(5),
    TAMANHOESTIMULO integer,
    CORESTIMULO integer,
    SEPARADORDECIMAIL char(1) NOT NULL
);

CREATE TABLE dbo.DADOSCLINICA (
    ID serial PRIMARY KEY,
    NOME varchar(50),
    ENDERECO varchar(50),
    TELEFONE varchar(50),
    CIDADEESTADO varchar(50),
    LOGOCLINICA bytea
);

CREATE TABLE dbo.MEDICOS (
    ID serial PRIMARY KEY,
    NOME varchar(50) NOT NULL,
    CRM varchar(50) NOT NULL
);

CREATE TABLE dbo.PACIENTES (
    ID serial PRIMARY KEY,
    NOME varchar(50) NOT NULL,
    DATANASCIMENTO timestamp NOT NULL,
    CPF varchar(15) NOT NULL,
    NUMFICHA integer,
    IDADE integer
);

CREATE TABLE dbo.NORMALREF (
    ID serial PRIMARY KEY,
    IDADE smallint NOT NULL,
    PROGRAMA varchar(20) NOT NULL,
    ARQUIVO bytea,
    VARIANCIA bytea,
    ARQUIVO_2 bytea,
    VARIANCIA_2 bytea
);

CREATE TABLE dbo.EXAMES (
    ID serial PRIMARY KEY,
    IDPACIENTE integer NOT NULL CONSTRAINT PACIENTES_EXAME REFERENCES dbo.PACIENTES (ID),
    IDADE numeric(2,0),
    DATA timestamp NOT NULL,
    HORA timestamp NOT NULL,
    PROGRAMA varchar(20) NOT NULL,
    ESTRATEGIA varchar(15) NOT NULL,
    OLHO varchar(20) NOT NULL,
    MONITORAMC char(1),
    TAMESTIMULO varchar(15) NOT NULL,
    CORESTIMULO varchar(15) NOT NULL,
    TIPOFIXACAO varchar(15) NOT NULL,
    LIMIARFOVEAL varchar(15),
    ACUIDADE varchar(15),
    RXESF double precision,
    RXCIL double precision,
    RXEIXO double precision,
    DIAMPUP double precision,
    DURACAO timestamp,
    PF varchar(15),
    FN varchar(15),
    FP varchar(15),
    TOTALPONTOS integer,
    FLUTUACAO varchar(10) NOT NULL,
    MD double precision,
    PSD double precision,
    SF double precision,
    CPSD double precision,
    GHT varchar(40),
    BACKGROUND varchar(40),
    FILEXYZ bytea,
    OBSERVACAO bytea,
    DIAGNOSTICO bytea,
    USAR varchar(1),
    DATA_ATUALIZACAO bytea
);

CREATE TABLE dbo.PERTENCE (
    IDMEDICO integer NOT NULL CONSTRAINT MEDICOS_PERTENCE REFERENCES dbo.MEDICOS (ID),
    IDPACIENTE integer NOT NULL CONSTRAINT PACIENTES_PERTENCE REFERENCES dbo.PACIENTES (ID),
    IDEXAME integer NOT NULL CONSTRAINT EXAME_PERTENCE REFERENCES dbo.EXAMES (ID),
    PRIMARY KEY (IDMEDICO, IDPACIENTE, IDEXAME)
);

-- Procedimentos armazenados do DataClassesEvsaliaDataContext, como funções do mesmo nome.
-- Cada texto é cortado no tamanho declarado do parâmetro, como no T-SQL; as datas chegam
-- como timestamp (o Npgsql manda DateTime assim). Devolvem 0, menos UPDATEIDADE.

CREATE FUNCTION dbo.DELETEEXAMEID(p_id integer) RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.EXAMES WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.UPDATEPACIENTEBYID(p_id integer, p_nome text, p_datanascimento timestamp, p_cpf text,
    p_numficha integer, p_idade numeric) RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.PACIENTES SET NOME = p_nome::varchar(50), DATANASCIMENTO = p_datanascimento::date,
        CPF = p_cpf::varchar(11), NUMFICHA = p_numficha, IDADE = p_idade::numeric(2,0)
    WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEMEDICOALL() RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.MEDICOS;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEMEDICOBYID(p_id integer) RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.MEDICOS WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEPACIENTEALL() RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.PACIENTES;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEPACIENTEBYID(p_id integer) RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.PACIENTES WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEPERTENCEALL() RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.PERTENCE;
    SELECT 0;
$$;

CREATE FUNCTION dbo.DELETEPERTENCEBYID(p_idmedico integer, p_idpaciente integer, p_idexame integer)
    RETURNS integer LANGUAGE sql AS $$
    DELETE FROM dbo.PERTENCE WHERE IDMEDICO = p_idmedico AND IDPACIENTE = p_idpaciente AND IDEXAME = p_idexame;
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERNORMALREF(p_idade integer, p_programa text, p_arquivo bytea, p_variancia bytea)
    RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO, VARIANCIA)
    VALUES (p_idade, p_programa::varchar(50), p_arquivo, p_variancia);
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERTDADOSCLINICA(p_nome text, p_endereco text, p_telefone text, p_cidadeestado text,
    p_logoclinica bytea) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.DADOSCLINICA (NOME, ENDERECO, TELEFONE, CIDADEESTADO, LOGOCLINICA)
    VALUES (p_nome::varchar(50), p_endereco::varchar(50), p_telefone::varchar(50), p_cidadeestado::varchar(50), p_logoclinica);
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERTMEDICO(p_nome text, p_crm text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.MEDICOS (NOME, CRM) VALUES (p_nome::varchar(50), p_crm::varchar(50));
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERTPACIENTE(p_nome text, p_datanascimento timestamp, p_cpf text, p_numficha integer,
    p_idade numeric) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.PACIENTES (NOME, DATANASCIMENTO, CPF, NUMFICHA, IDADE)
    VALUES (p_nome::varchar(50), p_datanascimento::date, p_cpf::varchar(11), p_numficha, p_idade::numeric(2,0));
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERTPERTENCE(p_idmedico integer, p_idpaciente integer, p_idexame integer)
    RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.PERTENCE (IDMEDICO, IDPACIENTE, IDEXAME) VALUES (p_idmedico, p_idpaciente, p_idexame);
    SELECT 0;
$$;

-- Sem ID: o programa guarda um só registro da clínica.
CREATE FUNCTION dbo.UPDATEDADOSCLINICA(p_nome text, p_endereco text, p_telefone text, p_cidadeestado text,
    p_logoclinica bytea) RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.DADOSCLINICA SET NOME = p_nome::varchar(50), ENDERECO = p_endereco::varchar(50),
        TELEFONE = p_telefone::varchar(50), CIDADEESTADO = p_cidadeestado::varchar(50), LOGOCLINICA = p_logoclinica;
    SELECT 0;
$$;

CREATE FUNCTION dbo.UPDATEDIAGNOSTICOOBSBYID(p_id integer, p_diagnostico bytea, p_observacao bytea)
    RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.EXAMES SET DIAGNOSTICO = p_diagnostico, OBSERVACAO = p_observacao WHERE ID = p_id;
    SELECT 0;
$$;

-- Grava a idade do paciente e devolve a sua data de nascimento.
CREATE FUNCTION dbo.UPDATEIDADE(p_idpaciente integer, p_idade numeric, p_datanasc timestamp)
    RETURNS TABLE (DATANASCIMENTO timestamp) LANGUAGE sql AS $$
    UPDATE dbo.PACIENTES SET IDADE = p_idade::numeric(15,2) WHERE ID = p_idpaciente;
    SELECT P.DATANASCIMENTO FROM dbo.PACIENTES P WHERE P.ID = p_idpaciente;
$$;

CREATE FUNCTION dbo.UPDATEIDADEEXAMEBYIDPACIENTE(p_idpaciente integer, p_idade integer)
    RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.EXAMES SET IDADE = p_idade WHERE IDPACIENTE = p_idpaciente;
    SELECT 0;
$$;

CREATE FUNCTION dbo.UPDATEMEDICOBYID(p_id integer, p_nome text, p_crm text) RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.MEDICOS SET NOME = p_nome::varchar(50), CRM = p_crm::varchar(10) WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.UPDATENORMALREF(p_idade integer, p_programa text, p_arquivo bytea, p_variancia bytea)
    RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.NORMALREF SET ARQUIVO = p_arquivo, VARIANCIA = p_variancia
    WHERE IDADE = p_idade AND PROGRAMA = p_programa::varchar(50);
    SELECT 0;
$$;

-- IDADE, BACKGROUND e USAR ficam como estão.
CREATE FUNCTION dbo.UPDATEEXAMEBYID(p_id integer, p_idpaciente integer, p_data timestamp, p_hora timestamp,
    p_programa text, p_estrategia text, p_olho text, p_monitoramc text, p_tamestimulo text, p_corestimulo text,
    p_tipofixacao text, p_limiarfoveal text, p_acuidade text, p_rxesf double precision, p_rxcil double precision,
    p_rxeixo double precision, p_diampup double precision, p_duracao timestamp, p_pf text, p_fn text, p_fp text,
    p_totalpontos integer, p_flutuacao text, p_md double precision, p_psd double precision, p_sf double precision,
    p_cpsd double precision, p_ght text, p_filexyz bytea, p_observacao bytea, p_diagnostico bytea)
    RETURNS integer LANGUAGE sql AS $$
    UPDATE dbo.EXAMES SET IDPACIENTE = p_idpaciente, DATA = p_data, HORA = p_hora,
        PROGRAMA = p_programa::varchar(20), ESTRATEGIA = p_estrategia::varchar(15), OLHO = p_olho::varchar(20),
        MONITORAMC = p_monitoramc::varchar(20), TAMESTIMULO = p_tamestimulo::varchar(20),
        CORESTIMULO = p_corestimulo::varchar(20), TIPOFIXACAO = p_tipofixacao::varchar(20),
        LIMIARFOVEAL = p_limiarfoveal::varchar(5), ACUIDADE = p_acuidade::varchar(20),
        RXESF = p_rxesf, RXCIL = p_rxcil, RXEIXO = p_rxeixo, DIAMPUP = p_diampup, DURACAO = p_duracao,
        PF = p_pf::varchar(15), FN = p_fn::varchar(15), FP = p_fp::varchar(15), TOTALPONTOS = p_totalpontos,
        FLUTUACAO = p_flutuacao::varchar(20), MD = p_md, PSD = p_psd, SF = p_sf, CPSD = p_cpsd,
        GHT = p_ght::varchar(40), FILEXYZ = p_filexyz, OBSERVACAO = p_observacao, DIAGNOSTICO = p_diagnostico
    WHERE ID = p_id;
    SELECT 0;
$$;

CREATE FUNCTION dbo.INSERTEXAME(p_idpaciente integer, p_idade numeric, p_data timestamp, p_hora timestamp,
    p_programa text, p_estrategia text, p_olho text, p_monitoramc text, p_tamestimulo text, p_corestimulo text,
    p_tipofixacao text, p_limiarfoveal text, p_acuidade text, p_rxesf double precision, p_rxcil double precision,
    p_rxeixo double precision, p_diampup double precision, p_duracao timestamp, p_pf text, p_fn text, p_fp text,
    p_totalpontos integer, p_flutuacao text, p_md double precision, p_psd double precision, p_sf double precision,
    p_cpsd double precision, p_background text, p_ght text, p_filexyz bytea, p_observacao bytea, p_diagnostico bytea)
    RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.EXAMES (IDPACIENTE, IDADE, DATA, HORA, PROGRAMA, ESTRATEGIA, OLHO, MONITORAMC, TAMESTIMULO,
        CORESTIMULO, TIPOFIXACAO, LIMIARFOVEAL, ACUIDADE, RXESF, RXCIL, RXEIXO, DIAMPUP, DURACAO, PF, FN, FP,
        TOTALPONTOS, FLUTUACAO, MD, PSD, SF, CPSD, BACKGROUND, GHT, FILEXYZ, OBSERVACAO, DIAGNOSTICO)
    VALUES (p_idpaciente, p_idade::numeric(2,0), p_data, p_hora, p_programa::varchar(20), p_estrategia::varchar(15),
        p_olho::varchar(20), p_monitoramc::varchar(20), p_tamestimulo::varchar(20), p_corestimulo::varchar(20),
        p_tipofixacao::varchar(20), p_limiarfoveal::varchar(15), p_acuidade::varchar(20), p_rxesf, p_rxcil,
        p_rxeixo, p_diampup, p_duracao, p_pf::varchar(15), p_fn::varchar(15), p_fp::varchar(15), p_totalpontos,
        p_flutuacao::varchar(20), p_md, p_psd, p_sf, p_cpsd, p_background::varchar(40), p_ght::varchar(40),
        p_filexyz, p_observacao, p_diagnostico);
    SELECT 0;
$$;

-- Tabelas normais para NormalRefClass.NLoadNormalRef, como NormalRefDataClass.UpdateNormalRef
-- as grava: ARQUIVO_2 = os 76 valores de CriarListNormalRefEvsaliaWhite/Green(idade) em ASCII,
-- separados por '|'; _W branco, _G verde; idades 10 a 90.
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (10, 'Central 30°_W', convert_to('28|28|27|28|28|28|29|29|29|27|28|29|30|31|30|29|29|29|28|29|30|31|32|31|30|29|30|28|29|30|32|32|33|33|32|0|30|29|28|30|32|32|33|33|32|0|31|30|28|29|30|32|31|31|31|30|29|29|28|30|31|31|31|31|31|29|29|29|30|30|31|30|29|29|30|30', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (20, 'Central 30°_W', convert_to('26|26|26|26|27|28|28|28|27|27|27|28|29|30|30|28|28|27|28|28|29|31|31|31|30|29|29|28|28|30|31|32|32|32|31|0|29|29|28|29|32|32|32|32|31|0|30|29|28|29|30|32|31|31|31|30|29|28|28|29|30|31|31|30|30|29|28|29|29|30|30|29|28|28|29|29', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (30, 'Central 30°_W', convert_to('26|26|26|26|27|28|28|27|28|27|27|28|29|30|29|29|28|27|28|29|29|31|31|30|30|29|28|28|28|28|31|31|32|32|31|0|29|28|27|29|31|32|32|32|31|0|29|29|27|29|29|31|30|31|30|29|29|28|28|29|30|30|31|30|29|28|28|28|28|29|30|29|27|28|29|29', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (40, 'Central 30°_W', convert_to('26|26|25|25|26|27|28|28|28|26|27|28|28|29|29|28|28|27|27|28|29|30|30|29|29|28|28|28|27|28|30|30|31|30|30|0|28|28|26|28|30|30|31|31|30|0|28|28|27|28|29|30|29|29|30|28|28|27|27|28|29|29|29|29|28|28|27|28|28|28|28|28|27|27|28|28', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (50, 'Central 30°_W', convert_to('26|25|25|26|26|27|27|26|26|26|26|27|28|28|28|27|27|26|26|27|28|29|29|29|28|27|27|27|26|27|29|29|30|30|29|0|27|27|26|28|29|29|30|30|29|0|28|27|26|27|28|29|29|29|29|28|27|26|26|27|28|28|29|28|28|27|26|27|28|28|28|27|26|26|27|27', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (60, 'Central 30°_W', convert_to('23|23|23|24|23|24|24|24|24|23|23|23|25|26|26|25|24|24|23|25|26|27|27|27|26|25|24|24|23|24|27|27|28|28|27|0|25|25|23|25|27|28|28|28|27|0|24|24|24|25|26|27|27|27|27|25|24|24|24|25|26|27|27|26|26|25|24|25|25|26|26|27|24|24|26|25', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (70, 'Central 30°_W', convert_to('23|23|23|24|23|24|24|24|24|23|24|24|25|26|26|25|24|24|23|25|26|27|27|27|26|25|24|24|23|24|27|27|28|28|27|0|25|25|23|25|27|28|28|28|27|0|24|24|24|25|26|27|27|27|27|25|24|24|24|25|26|27|27|26|26|25|24|25|25|26|26|25|24|24|26|25', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (80, 'Central 30°_W', convert_to('23|23|23|24|23|24|24|24|24|23|24|24|25|26|26|25|24|24|23|25|26|27|27|27|26|25|24|24|23|24|27|27|28|28|27|0|25|25|23|25|27|28|28|28|27|0|24|24|24|25|26|27|27|27|27|25|24|24|24|25|26|27|27|26|26|25|24|25|25|26|26|25|24|24|26|25', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (90, 'Central 30°_W', convert_to('23|23|23|24|23|24|24|24|24|23|24|24|25|26|26|25|24|24|23|25|26|27|27|27|26|25|24|24|23|24|27|27|28|28|27|0|25|25|23|25|27|28|28|28|27|0|24|24|24|25|26|27|27|27|27|25|24|24|24|25|26|27|27|26|26|25|24|25|25|26|26|25|24|24|26|25', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (10, 'Central 30°_G', convert_to('20|20|20|20|20|21|21|21|21|20|20|21|22|24|24|22|21|20|20|21|22|24|26|26|24|22|21|20|20|21|24|26|27|27|26|0|21|20|20|21|24|26|27|27|26|0|21|22|20|21|22|24|26|26|24|22|21|20|20|21|22|24|24|22|21|20|20|21|21|21|21|20|20|20|20|20', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (20, 'Central 30°_G', convert_to('19|19|19|19|19|20|20|20|20|19|19|20|21|23|23|21|20|19|19|20|21|23|25|25|23|21|20|19|19|20|23|25|26|26|25|0|20|19|19|20|23|25|26|26|25|0|20|19|19|20|21|23|25|25|23|21|20|19|19|20|21|23|23|21|20|19|19|20|20|20|20|19|19|19|19|19', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (30, 'Central 30°_G', convert_to('18|18|18|18|18|19|19|19|19|18|18|19|20|22|22|20|19|18|18|19|20|22|24|24|22|20|19|18|18|19|22|24|25|25|24|0|19|18|18|19|22|24|25|25|24|0|19|18|18|19|20|22|24|24|22|20|19|18|18|19|20|22|22|20|19|18|18|19|19|19|19|18|18|18|18|18', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (40, 'Central 30°_G', convert_to('17|17|17|17|17|18|18|18|18|17|17|18|19|21|21|19|18|17|17|18|19|23|23|23|21|19|18|17|17|18|21|23|24|24|23|0|18|17|17|18|21|23|24|24|23|0|18|17|17|18|19|21|23|23|21|19|18|17|17|18|19|21|21|18|18|17|17|18|18|18|18|17|17|17|17|17', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (50, 'Central 30°_G', convert_to('16|16|16|16|16|17|17|17|17|16|16|17|18|20|20|18|17|16|16|17|18|22|22|22|20|18|17|16|16|17|20|22|23|23|22|0|17|16|16|17|20|22|23|23|22|0|17|16|16|17|18|20|22|22|20|18|17|16|16|17|18|20|20|17|17|16|16|17|17|17|17|16|16|16|16|16', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (60, 'Central 30°_G', convert_to('15|15|15|15|15|16|16|16|16|15|15|16|17|19|19|17|16|15|15|16|17|21|21|21|19|17|16|15|15|16|19|21|22|22|21|0|16|15|15|16|19|21|22|22|21|0|16|15|15|16|17|19|21|21|19|17|16|15|15|16|17|19|19|16|16|15|15|16|16|16|16|15|15|15|15|15', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (70, 'Central 30°_G', convert_to('15|15|15|15|15|16|16|16|16|15|15|16|17|19|19|17|16|15|15|16|17|21|21|21|19|17|16|15|15|16|19|21|22|22|21|0|16|15|15|16|19|21|22|22|21|0|16|15|15|16|17|19|21|21|19|17|16|15|15|16|17|19|19|16|16|15|15|16|16|16|16|15|15|15|15|15', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (80, 'Central 30°_G', convert_to('15|15|15|15|15|16|16|16|16|15|15|16|17|19|19|17|16|15|15|16|17|21|21|21|19|17|16|15|15|16|19|21|22|22|21|0|16|15|15|16|19|21|22|22|21|0|16|15|15|16|17|19|21|21|19|17|16|15|15|16|17|19|19|16|16|15|15|16|16|16|16|15|15|15|15|15', 'UTF8'));
INSERT INTO dbo.NORMALREF (IDADE, PROGRAMA, ARQUIVO_2) VALUES (90, 'Central 30°_G', convert_to('15|15|15|15|15|16|16|16|16|15|15|16|17|19|19|17|16|15|15|16|17|21|21|21|19|17|16|15|15|16|19|21|22|22|21|0|16|15|15|16|19|21|22|22|21|0|16|15|15|16|17|19|21|21|19|17|16|15|15|16|17|19|19|16|16|15|15|16|16|16|16|15|15|15|15|15', 'UTF8'));
