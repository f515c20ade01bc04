-- Stand-in for the accounting program's database (setting SQL_Database): only the tables, views
-- and columns DorriBex reads and writes, in SQLite. Create it with
--   sqlite3 <SQL_Server folder>/<SQL_Database>.db < stubs/accounting.sql
CREATE TABLE emtia (esira INTEGER PRIMARY KEY, ekodu TEXT NOT NULL DEFAULT '', eadi TEXT NOT NULL DEFAULT '', efadi TEXT NOT NULL DEFAULT '',
  barkod TEXT NOT NULL DEFAULT '', sfiyat1 REAL NOT NULL DEFAULT 0, grupbag INTEGER NOT NULL DEFAULT 0, sverno INTEGER NOT NULL DEFAULT 0,
  ktipi INTEGER NOT NULL DEFAULT 1, btipi TEXT NOT NULL DEFAULT '', bicerik TEXT NOT NULL DEFAULT '');
CREATE VIEW emtialist AS SELECT esira, ekodu, efadi, barkod, sfiyat1, grupbag, sverno, btipi, bicerik FROM emtia;
CREATE TABLE egrup (sira INTEGER PRIMARY KEY, gadi TEXT NOT NULL DEFAULT '');
CREATE TABLE vergi (vsira INTEGER PRIMARY KEY, vyuzde REAL NOT NULL DEFAULT 0);
CREATE TABLE cari (csira INTEGER PRIMARY KEY, ckodu TEXT NOT NULL DEFAULT '', cunvan TEXT NOT NULL DEFAULT '', ccinsi INTEGER NOT NULL DEFAULT 0);
CREATE TABLE chareket (signature TEXT, tarih TEXT, vade TEXT, bag INTEGER, evrakno TEXT, evrakcinsi TEXT, aciklama TEXT, icinsi TEXT,
  borcmu TEXT, tutar REAL, kasabag INTEGER, kurfiyat REAL, ktutar REAL, ackapa TEXT, fni TEXT, ktip TEXT, fodplan TEXT,
  verg1 REAL, verg2 REAL, verg3 REAL, verg4 REAL, verg5 REAL, verg6 REAL, verg7 REAL, verg8 REAL);
CREATE TABLE ehareket (signature TEXT, tarih TEXT, evrakno TEXT, crbag INTEGER, tipi TEXT, miktar REAL, fiyat REAL, tutar REAL, aciklama TEXT,
  tankno INTEGER, fisgel TEXT, irscins TEXT, ianor TEXT, vergi REAL, vergitut REAL, odplan TEXT, evrakfat TEXT, irs TEXT, girsira INTEGER,
  ktpi INTEGER, aybag INTEGER);
