CREATE TABLE Benutzer ( Benutzername TEXT PRIMARY KEY );
CREATE TABLE Firma ( ID INTEGER PRIMARY KEY, Bezeichnung TEXT, TabellenPraefix TEXT, Adresstabelle TEXT,
  Artikeltabelle TEXT, Konstantentabelle TEXT, Textbausteintabelle TEXT, Lizenznehmer TEXT, Lizenzschluessel TEXT );
CREATE TABLE Berechtigung ( ID INTEGER PRIMARY KEY, Benutzername TEXT, Firma TEXT, Rolle TEXT );
CREATE TABLE A_Adressen ( ID INTEGER PRIMARY KEY, Name TEXT, Ort TEXT, Benutzer TEXT );
CREATE TABLE A_Artikel ( ID INTEGER PRIMARY KEY, Artikelnummer TEXT, Bezeichnung TEXT, Preis NUMERIC );
CREATE TABLE A_Textbausteine ( ID INTEGER PRIMARY KEY, Bezeichnung TEXT, Text TEXT );
CREATE TABLE A_Konstanten ( ID INTEGER PRIMARY KEY, Bezeichnung TEXT, Wert TEXT );
CREATE TABLE B_Konstanten ( ID INTEGER PRIMARY KEY, Bezeichnung TEXT, Wert TEXT );
CREATE TABLE A_Aktivitaeten ( ID INTEGER PRIMARY KEY, KontaktID INTEGER, Datum DATETIME, Betreff TEXT, Benutzer TEXT );
CREATE TABLE B_Aktivitaeten ( ID INTEGER PRIMARY KEY, KontaktID INTEGER, Datum DATETIME, Betreff TEXT, Benutzer TEXT );

INSERT INTO Benutzer VALUES ( 'admin' ), ( 'meier' );
INSERT INTO Firma VALUES
  ( 1, 'Holzbau Gruber', 'A_', 'A_Adressen', 'A_Artikel', 'A_Konstanten', 'A_Textbausteine', 'Holzbau Gruber GmbH', '' ),
  ( 2, 'Gruber Montage', 'B_', 'A_Adressen', 'A_Artikel', 'B_Konstanten', 'A_Textbausteine', 'Holzbau Gruber GmbH', '' );
INSERT INTO Berechtigung VALUES
  ( 1, 'admin', 'Holzbau Gruber', 'Admin' ), ( 2, 'admin', 'Gruber Montage', 'Admin' ), ( 3, 'meier', 'Holzbau Gruber', 'Benutzer' );
INSERT INTO A_Adressen VALUES
  ( 1, 'Schreinerei Huber', 'Landshut', 'admin' ), ( 2, 'Bauhof Weiß', 'Freising', 'meier' ), ( 3, 'Dach und Wand KG', 'Erding', 'admin' );
INSERT INTO A_Artikel VALUES ( 1, '1000', 'Fichte Latte 30x50', 1.85 ), ( 2, '2000', 'Holzschraube 5x60', 0.12 );
INSERT INTO A_Textbausteine VALUES ( 1, 'Gruss', 'Mit freundlichen Grüßen' );
INSERT INTO A_Konstanten VALUES ( 1, 'Personaldaten', 'SCANNER MOOSBURGER CS1504' ), ( 2, 'Mehrwertsteuer', '19' );
INSERT INTO B_Konstanten VALUES ( 1, 'Personaldaten', '' ), ( 2, 'Mehrwertsteuer', '19' );
INSERT INTO A_Aktivitaeten VALUES ( 1, 1, '2026-03-02', 'Angebot besprochen', 'admin' ), ( 2, 2, '2026-06-15', 'Lieferung', 'meier' ),
  ( 3, 3, '2026-11-20', 'Rückruf', 'admin' );
INSERT INTO B_Aktivitaeten VALUES ( 1, 1, '2026-05-04', 'Montage geplant', 'admin' );
