-- bazaEC4Plyta_Kanalowa.sqlite: the default settings that CUstawienia reads (columns read by position).
-- Build: sqlite3 bazaEC4Plyta_Kanalowa.sqlite < bazaEC4Plyta_Kanalowa.sql

-- Default materials of a composite (Wspolpracujace) and a non-composite (Niewspolpracujace) slab:
-- bar diameters d1/d2 and covers c1/c2 in mm, the deck thickness in mm as the windows list it (two decimals),
-- unit weight of concrete in kN/m3. The non-composite slab takes the formwork deck T55.
CREATE TABLE MaterialyWspolpracujace (KlasaBetonu TEXT, Producent TEXT, BlachaProfilowaTyp TEXT, BlachaProfilowaGrubosc TEXT,
  KlasaZbrojeniaGlownego TEXT, SrednicaPretowD1 TEXT, SrednicaPretowD2 TEXT, OtulinaZbrojeniaC1 TEXT, OtulinaZbrojeniaC2 TEXT, CiezarWlasciwy TEXT);
INSERT INTO MaterialyWspolpracujace VALUES ('B35', 'Standard', 'T158', '1,00', 'B500SP', '12', '10', '20', '20', '25');
CREATE TABLE MaterialyNiewspolpracujace AS SELECT * FROM MaterialyWspolpracujace;
UPDATE MaterialyNiewspolpracujace SET BlachaProfilowaTyp = 'T55', BlachaProfilowaGrubosc = '0,75';

-- Default parameters: the materials above, then the allowable deflection L/n at the construction
-- and the service stage, the share of the ULS resistance used (per cent), and whether the mesh
-- and the main bars are left out of the checks ('Nie': they are counted).
CREATE TABLE ParametryWspolpracujace AS SELECT * FROM MaterialyWspolpracujace;
ALTER TABLE ParametryWspolpracujace ADD COLUMN UgiecieDopuszczalneMontazowe TEXT DEFAULT '180';
ALTER TABLE ParametryWspolpracujace ADD COLUMN UgiecieDopuszczalneUzytkowe TEXT DEFAULT '250';
ALTER TABLE ParametryWspolpracujace ADD COLUMN SGN TEXT DEFAULT '100';
ALTER TABLE ParametryWspolpracujace ADD COLUMN PominSiatke TEXT DEFAULT 'Nie';
ALTER TABLE ParametryWspolpracujace ADD COLUMN PominZbrojenie TEXT DEFAULT 'Nie';
CREATE TABLE ParametryNiewspolpracujace AS SELECT * FROM ParametryWspolpracujace;
UPDATE ParametryNiewspolpracujace SET BlachaProfilowaTyp = 'T55', BlachaProfilowaGrubosc = '0,75';
