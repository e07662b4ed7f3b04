-- app_db: the tables and columns that the program reads and writes.
CREATE TABLE IF NOT EXISTS kullanicilar (
    kullanici VARCHAR(100) NOT NULL,
    parola VARCHAR(100) NOT NULL,
    mail VARCHAR(100) NOT NULL,
    anahtar VARCHAR(100) NOT NULL,
    songiris VARCHAR(20) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS destek (
    baslik VARCHAR(100) NOT NULL,
    talep TEXT NOT NULL,
    tur VARCHAR(50) NOT NULL,
    mail VARCHAR(100) NOT NULL,
    tarih VARCHAR(20) NOT NULL,
    yanitlandimi VARCHAR(5) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS version (
    version VARCHAR(20) NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- The program's assembly version, so that a normal start passes the version check.
INSERT INTO version (version) SELECT '1.0.0.0' FROM DUAL WHERE NOT EXISTS (SELECT * FROM version);
