-- A Subiekt GT company database for the SQL Server stand-in (Program.cs), made up: only the tables and columns that
-- the import (007 Importer/PanelZrodloSGT) and the export of differences (007 Eksporter/PanelSGT) name, with a few rows.
-- Plain SQL that SQL Server and PostgreSQL both take.
CREATE TABLE tw__Towar (tw_Id INT PRIMARY KEY, tw_Symbol VARCHAR(20), tw_Nazwa VARCHAR(50), tw_Opis VARCHAR(255),
	tw_PodstKodKresk VARCHAR(20), tw_UrzNazwa VARCHAR(50), tw_Pole1 VARCHAR(50), tw_Pole2 VARCHAR(50), tw_Pole3 VARCHAR(50),
	tw_Pole4 VARCHAR(50), tw_Pole5 VARCHAR(50), tw_Pole6 VARCHAR(50), tw_Uwagi VARCHAR(255), tw_IdVatSp INT);
CREATE TABLE sl_Magazyn (mag_Id INT PRIMARY KEY, mag_Symbol VARCHAR(10), mag_Nazwa VARCHAR(50), mag_Glowny INT);
CREATE TABLE tw_Stan (st_TowId INT, st_MagId INT, st_Stan DECIMAL(16, 4));
CREATE TABLE tw_Cena (tc_IdTowar INT, tc_CenaNetto1 DECIMAL(16, 2), tc_CenaBrutto1 DECIMAL(16, 2));
CREATE TABLE dok__Dokument (dok_Id INT PRIMARY KEY, dok_Typ INT);
CREATE TABLE dok_Pozycja (ob_Id INT PRIMARY KEY, ob_Znak INT, ob_DokMagId INT, ob_TowId INT, ob_TowRodzaj INT, ob_DokMagLp INT,
	ob_Ilosc DECIMAL(16, 4), ob_IloscMag DECIMAL(16, 4), ob_JM VARCHAR(10), ob_CenaWaluta DECIMAL(16, 2), ob_CenaNetto DECIMAL(16, 2),
	ob_CenaBrutto DECIMAL(16, 2), ob_CenaMag DECIMAL(16, 2), ob_Rabat DECIMAL(16, 2), ob_WartNetto DECIMAL(16, 2),
	ob_WartMag DECIMAL(16, 2), ob_WartVat DECIMAL(16, 2), ob_WartBrutto DECIMAL(16, 2), ob_VatId INT, ob_VatProc DECIMAL(6, 2), ob_MagId INT);
CREATE TABLE ins_ident (ido_Nazwa VARCHAR(50) PRIMARY KEY, ido_Wartosc INT);

INSERT INTO sl_Magazyn VALUES (1, 'MAG', 'Magazyn główny', 1);
INSERT INTO sl_Magazyn VALUES (2, 'SKL', 'Sklep', 0);
INSERT INTO tw__Towar VALUES (1, 'BIU-01', 'Biurko dębowe', 'Biurko 160x80', '5900000000017', 'Biurko', 'dąb', 'brąz', '160x80', 'Meblex', '2019', 'pokój 12', 'na stanie', 1);
INSERT INTO tw__Towar VALUES (2, 'KRZ-02', 'Krzesło obrotowe', 'Krzesło z podłokietnikami', '5900000000024', 'Krzesło', 'tkanina', 'czarny', '', 'Meblex', '2020', '', '', 1);
INSERT INTO tw__Towar VALUES (3, 'SZA-03', 'Szafa aktowa', 'Szafa metalowa zamykana', '5900000000031', 'Szafa', 'stal', 'szary', '190x90', 'Metalkas', '2018', 'archiwum', '', 2);
INSERT INTO tw_Stan VALUES (1, 1, 2.0000);
INSERT INTO tw_Stan VALUES (1, 2, 1.0000);
INSERT INTO tw_Stan VALUES (2, 1, 4.0000);
INSERT INTO tw_Stan VALUES (2, 2, 6.0000);
INSERT INTO tw_Stan VALUES (3, 1, 1.0000);
INSERT INTO tw_Cena VALUES (1, 800.00, 984.00);
INSERT INTO tw_Cena VALUES (2, 250.00, 307.50);
INSERT INTO tw_Cena VALUES (3, 1000.00, 1070.00);
INSERT INTO dok__Dokument VALUES (1, 1);
INSERT INTO dok__Dokument VALUES (2, 29);
INSERT INTO ins_ident VALUES ('dok_pozycja', 100);
