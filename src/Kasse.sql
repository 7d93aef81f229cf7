-- The template database. The build makes Kasse.db beside Kasse.exe from this file, and the first
-- start copies it into the data folder. Amounts and dates that the program writes into its SQL
-- text arrive in the current culture ("2,50", "14.12.2026"), so those columns are TEXT; the
-- readers convert them for sums, sorting and period filters.

CREATE TABLE tbl_user (
    UserID INTEGER PRIMARY KEY AUTOINCREMENT,
    Kurzbezeich TEXT NOT NULL UNIQUE,
    Passwort TEXT,
    AccessLevel TEXT,
    Bezeichnung TEXT
);

-- A user added without a name is listed under the short name.
CREATE VIEW qry_user AS
    SELECT UserID, Kurzbezeich, Passwort, AccessLevel,
           COALESCE(Bezeichnung, Kurzbezeich) AS Bezeichnung,
           COALESCE(Bezeichnung, Kurzbezeich) AS Nachname
    FROM tbl_user;

-- The first user, with every menu button: log in as admin / admin.
INSERT INTO tbl_user (Kurzbezeich, Passwort, AccessLevel, Bezeichnung) VALUES ('admin', 'admin', 'TheCashUp', 'Administrator');

-- The customers. Columns are named by what the customer window stores in them.
CREATE TABLE T_Kunden (
    Kundennummer INTEGER PRIMARY KEY AUTOINCREMENT,
    Anrede TEXT, Vorname TEXT, Nachname TEXT, Namenszusatz TEXT, EMail TEXT, Strasse TEXT,
    Hausnummer TEXT, PLZ TEXT, Ort TEXT, Telefon TEXT, Notiz TEXT, Lieferanschrift TEXT,
    Zustand TEXT
);

CREATE TABLE T_Kategorie (
    Nr INTEGER PRIMARY KEY AUTOINCREMENT,
    Bezeichnung TEXT
);

CREATE TABLE tbl_warengrp (
    WarengrpID INTEGER PRIMARY KEY AUTOINCREMENT,
    Bezeichnung TEXT
);

-- Prices and stock are REAL: the updates bind them as numbers. An amount that the insert writes
-- in the current culture ("2,50") stays text; the readers take either.
CREATE TABLE tbl_artikel (
    ArtikelID INTEGER PRIMARY KEY AUTOINCREMENT,
    ArtCode TEXT, Bezeichnung TEXT, WarengrpID INTEGER, BestBelegPreis INTEGER, BPVoll INTEGER,
    VKPreis1 INTEGER, VKPreis2 REAL, VKPreis3 REAL, VKPreis4 REAL, Rabatt REAL, Rabatt2 REAL,
    Rabatt3 REAL, Rabatt4 REAL, MwSt REAL, Bestellmenge REAL DEFAULT 0, Bestand REAL DEFAULT 0
);

-- A cash-book entry's line (Sale): its header in tbl_buchung (ArtikelID), date, type
-- (Bezeichnung), text (MengeLiefer), amount (Funds) and sign kind (CurTrans).
CREATE TABLE tbl_depart (
    DepartID INTEGER PRIMARY KEY AUTOINCREMENT,
    Datum TEXT, Bezeichnung TEXT, MengeLiefer TEXT, ArtikelID INTEGER, Funds TEXT, CurTrans INTEGER
);

CREATE VIEW qry_depart AS
    SELECT * FROM tbl_depart;

-- Receipt and entry headers (CustomerChecker). Status 1 is booked, 0 cancelled.
CREATE TABLE tbl_buchung (
    BuchungID INTEGER PRIMARY KEY AUTOINCREMENT,
    Datum TEXT, Zeit TEXT, Bemerkung TEXT, KundenNr INTEGER, Zahlart INTEGER, KassenID INTEGER,
    Rabatt REAL, Bezahlt REAL, Netto REAL, Steuer REAL, Brutto REAL, Status INTEGER, Typ INTEGER
);

-- The pages that the profile's notes choose from (PageRepository).
CREATE TABLE tbl_seiten (
    SeiteID INTEGER PRIMARY KEY AUTOINCREMENT,
    Bezeichnung TEXT
);
