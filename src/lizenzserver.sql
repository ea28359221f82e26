-- Schema des Lizenzservers: die Tabellen und Spalten, die das Programm liest und schreibt.
CREATE DATABASE IF NOT EXISTS lizenzserver;
USE lizenzserver;

CREATE TABLE lizenzen (
  pc_id VARCHAR(255) NOT NULL UNIQUE,
  lizenz_id VARCHAR(255),
  version VARCHAR(255),
  vorname VARCHAR(255),
  nachname VARCHAR(255),
  mail VARCHAR(255),
  betriebssystem VARCHAR(255),
  erstellungsdatum VARCHAR(255),
  erstellungszeit VARCHAR(255),
  erstellungsip VARCHAR(255),
  logindatum VARCHAR(255),
  loginzeit VARCHAR(255),
  letzteip VARCHAR(255),
  programmstarts VARCHAR(255),
  testlaufanzahl VARCHAR(255),
  testgesamtzeit VARCHAR(255),
  bestellversuche VARCHAR(255),
  bestelldatum VARCHAR(255),
  geldeingangsdatum VARCHAR(255),
  freischaltdatum VARCHAR(255),
  betrag VARCHAR(255),
  zahlungsmittel VARCHAR(255),
  editierungen VARCHAR(255),
  editierungsdatum VARCHAR(255),
  pass VARCHAR(255)
);

CREATE TABLE bankdaten (
  empfängername VARCHAR(255),
  institut VARCHAR(255),
  kontonummer VARCHAR(255),
  bankleitzahl VARCHAR(255),
  iban VARCHAR(255),
  bic VARCHAR(255)
);
INSERT INTO bankdaten VALUES ('Max Beispiel', 'Beispielbank', '1234567890', '12345678', 'DE00123456781234567890', 'BEISDEXXXXX');

CREATE TABLE preise (
  programm VARCHAR(255),
  preis DECIMAL(10,2)
);
INSERT INTO preise VALUES ('Streamrahmenmaker', 19.99);

CREATE TABLE versionen (
  programm VARCHAR(255),
  version VARCHAR(255)
);
INSERT INTO versionen VALUES ('Streamrahmenmaker', '1.4');
