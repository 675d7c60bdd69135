CREATE TABLE IF NOT EXISTS TCUR_Cursos (CurCodigo INTEGER PRIMARY KEY, CurNome TEXT, CurDescricao TEXT,
    CurLimiteInscricoes INTEGER, CurDataInicio TEXT, CurDataFim TEXT, CurStatus INTEGER);
CREATE TABLE IF NOT EXISTS TCUR_Periodos (PerCodigo INTEGER PRIMARY KEY, CurCodigo INTEGER, PerOrdem INTEGER,
    PerNome TEXT, PerDescricao TEXT, PerDataInicio TEXT, PerDataFim TEXT, PerInscricaoStatus INTEGER, PerStatus INTEGER);
CREATE TABLE IF NOT EXISTS TCUR_Turmas (TurCodigo INTEGER PRIMARY KEY, PerCodigo INTEGER, TurOrdem INTEGER,
    TurNome TEXT, TurDescricao TEXT, TurLimiteInscricoesEscolas INTEGER, TurLimiteInscricoesSRE INTEGER,
    TurLimiteInscricoes INTEGER, TurStatus INTEGER);
CREATE TABLE IF NOT EXISTS TCUR_Inscricoes (InsCodigo INTEGER PRIMARY KEY, UsuCodigo INTEGER, TurCodigo INTEGER,
    SreCodigo INTEGER, EscCodigo INTEGER, InsNome TEXT, InsMasp TEXT, InsCPF TEXT, Ins TEXT);
