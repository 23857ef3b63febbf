-- Stand-in for the host's SQL Server database on PostgreSQL: only the tables and columns that the
-- plug-in's SQL reads, ISNULL and GETDATE as functions so that its SQL runs unchanged, and a little
-- sample data. Run as the postgres superuser: su postgres -c "psql -q" < stubs/database.sql
DROP DATABASE IF EXISTS exportzd;
DROP ROLE IF EXISTS exportzd;
CREATE ROLE exportzd LOGIN PASSWORD 'exportzd';
CREATE DATABASE exportzd OWNER exportzd;
\connect exportzd
SET ROLE exportzd;

CREATE FUNCTION isnull(anyelement, anyelement) RETURNS anyelement LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';

CREATE TABLE adr__Ewid (adr_Id int PRIMARY KEY, adr_TypAdresu int NOT NULL, adr_IdObiektu int NOT NULL, adr_NIP varchar(20));
CREATE TABLE adr_Historia (adrh_Id int PRIMARY KEY, adrh_Nazwa varchar(50) NOT NULL);
CREATE TABLE dok__Dokument (dok_Id int PRIMARY KEY, dok_Typ int NOT NULL, dok_NrPelny varchar(30) NOT NULL, dok_DataWyst timestamp NOT NULL,
	dok_OdbiorcaAdreshId int REFERENCES adr_Historia, dok_WartBrutto numeric(18, 4) NOT NULL, dok_FakturaUproszczona smallint NOT NULL DEFAULT 0);
CREATE TABLE tw__Towar (tw_Id int PRIMARY KEY, tw_DostSymbol varchar(20));
CREATE TABLE dok_Pozycja (ob_Id int PRIMARY KEY, ob_DokHanId int NOT NULL REFERENCES dok__Dokument, ob_TowId int NOT NULL REFERENCES tw__Towar, ob_IloscMag numeric(18, 4) NOT NULL);
CREATE TABLE nz__Finanse (nzf_Id int PRIMARY KEY, nzf_Data timestamp NOT NULL);

-- The company itself (address type 8 of object 1), its NIP written with dashes.
INSERT INTO adr__Ewid VALUES (1, 8, 1, '123-456-32-18');
INSERT INTO adr_Historia VALUES (1, 'Hurtownia Alfa Sp. z o.o.'), (2, 'Beta Dystrybucja S.A.'), (3, 'Jan Kowalski');
-- Supplier orders (type 15) dated today and on the first of this month, and a sales invoice (type 2).
INSERT INTO dok__Dokument VALUES
	(1, 15, 'ZD 1/MAG/2026', current_date, 1, 1234.5, 0),
	(2, 15, 'ZD 2/MAG/2026', date_trunc('month', current_date), 2, 87.25, 0),
	(3, 2, 'FS 1/MAG/2026', current_date, 3, 500, 0);
INSERT INTO tw__Towar VALUES (1, 'ALFA-001'), (2, 'ALFA-002'), (3, 'BETA-10'), (4, NULL), (5, '');
INSERT INTO dok_Pozycja VALUES (1, 1, 1, 2.75), (2, 1, 2, 10), (3, 2, 3, 3.5), (4, 2, 4, 1), (5, 2, 5, 2), (6, 3, 1, 1);
INSERT INTO nz__Finanse VALUES (1, current_date - 2);
