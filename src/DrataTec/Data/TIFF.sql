-- Manager database (TIFF.MDB): the projects, the users and each user's rights in a project.
-- Columns as the library's own SQL reads and writes them.
CREATE TABLE TIFF_PROJEKT (
    PNR INTEGER PRIMARY KEY,
    P_NAME VARCHAR(50),
    P_LANG VARCHAR(255),
    P_VERZ VARCHAR(255),
    P_LAUF VARCHAR(2),
    P_PASS VARCHAR(50),
    BESCHREIB TEXT,
    FlieRi VARCHAR(1),
    VBilder VARCHAR(255),
    VTOPO VARCHAR(255),
    VHilfe VARCHAR(255),
    VStab VARCHAR(255),
    VStrase VARCHAR(255),
    LBilder VARCHAR(2),
    LTopo VARCHAR(2),
    PHilfe VARCHAR(255),
    PStab VARCHAR(255),
    PStrase VARCHAR(255),
    UHilfe VARCHAR(1),
    UStab VARCHAR(1),
    B_ERST VARCHAR(50),
    D_ERST VARCHAR(10),
    Z_ERST VARCHAR(8),
    B_KOMP VARCHAR(50),
    D_KOMP VARCHAR(10),
    Z_KOMP VARCHAR(8)
);

CREATE TABLE TIFF_BENUTZER (
    BNR INTEGER PRIMARY KEY,
    B_KURZ VARCHAR(50),
    B_NAME VARCHAR(255),
    B_GRUPPE BIT DEFAULT 0,
    PNR INT
);

CREATE TABLE TIFF_PB (
    PNR INT,
    BNR INT,
    benutzer VARCHAR(50),
    zugang INT,
    system BIT DEFAULT 0,
    manager BIT DEFAULT 0,
    rechte INT,
    walis BIT DEFAULT 0,
    klug BIT DEFAULT 0,
    OpBool01 BIT DEFAULT 0,
    OpBool02 BIT DEFAULT 0,
    OpBool03 BIT DEFAULT 0,
    OpBool04 BIT DEFAULT 0,
    OpBool05 BIT DEFAULT 0,
    OpBool06 BIT DEFAULT 0,
    OpBool07 BIT DEFAULT 0,
    OpBool08 BIT DEFAULT 0,
    OpBool09 BIT DEFAULT 0,
    OpBool10 BIT DEFAULT 0,
    OP01 VARCHAR(255),
    OP02 VARCHAR(255),
    OP03 VARCHAR(255),
    OP04 VARCHAR(255),
    OP05 VARCHAR(255),
    OP06 VARCHAR(255),
    OP07 VARCHAR(255),
    OP08 VARCHAR(255),
    OP09 VARCHAR(255),
    OP10 VARCHAR(255)
);

CREATE TABLE Optionen (
    User VARCHAR(50),
    P_NAME VARCHAR(50),
    Kunde VARCHAR(50),
    OptionID INT,
    op01 INT
);

-- The system administrator every manager database starts with (B_GRUPPE: system rights).
INSERT INTO TIFF_BENUTZER (BNR, B_KURZ, B_NAME, B_GRUPPE) VALUES (1, 'MASTER', 'Systemverwalter', 1);
