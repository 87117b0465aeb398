-- EC4.sqlite3: the materials database that CBaza reads (columns are read by position).
-- Build: sqlite3 EC4.sqlite3 < EC4.sql

-- Profiled steel decks; dimensions in mm, fypd in N/mm2, ea (Ea) in N/mm2, turd (tau_u,Rd) in N/mm2.
-- bs pitch, bb rib bottom width, br upper flange width, b0 mean rib width, hp deck height,
-- e / ep elastic / plastic neutral axis above the bottom, ezred void depth per pitch, ctg_fi web slope.
CREATE TABLE blacha_stalowa (id INTEGER PRIMARY KEY, klasa TEXT, firma TEXT, h_min INTEGER, h_max INTEGER,
  fypd INTEGER, ea INTEGER, e REAL, ezred INTEGER, ep REAL, ctg_fi REAL, b0 REAL, br REAL,
  hp INTEGER, bb INTEGER, bs INTEGER, turd REAL, wspolpraca INTEGER);
INSERT INTO blacha_stalowa VALUES (1, 'T158', 'Standard', 100, 250, 350, 210000, 32.2, 33, 30.0, 0.5, 90.0, 80.0, 60, 60, 200, 0.15, 1);
-- T55: a trapezoidal deck used as lost formwork only (wspolpraca 0): no shear bond, so tau_u,Rd = 0.
INSERT INTO blacha_stalowa VALUES (2, 'T55', 'Standard', 100, 250, 320, 210000, 27.5, 30, 27.5, 0.5, 84.0, 80.0, 55, 56, 188, 0.0, 0);

-- Deck thicknesses (fyd) of each deck (id_klasy = blacha_stalowa.id): tnom mm, gp kg/m2,
-- moments kNm/m, support resistances kN/m, ip/ipe cm4/m, ap/ape cm2/m.
CREATE TABLE fyd (id INTEGER PRIMARY KEY, id_klasy INTEGER, tnom REAL, gp REAL, mcrdPlus REAL, mcrdMinus REAL,
  rwrd50 REAL, rwrd60 REAL, rwrd160 REAL, mpa REAL, ip REAL, ipe REAL, ap REAL, ape REAL);
INSERT INTO fyd VALUES (1, 1, 1.0, 11.0, 7.5, 7.0, 35.0, 45.0, 70.0, 9.5, 82.4, 75.0, 13.7, 12.0);
INSERT INTO fyd VALUES (2, 1, 1.25, 13.6, 9.6, 9.0, 50.0, 62.0, 95.0, 12.0, 103.0, 95.0, 17.1, 15.3);
INSERT INTO fyd VALUES (3, 2, 0.75, 7.6, 3.2, 3.0, 20.0, 25.0, 40.0, 4.0, 42.0, 38.0, 9.6, 8.5);
INSERT INTO fyd VALUES (4, 2, 0.88, 8.9, 4.0, 3.8, 26.0, 32.0, 50.0, 5.0, 50.0, 46.0, 11.3, 10.2);

-- Concrete (EN 1992-1-1 Table 3.1; fcd = fck/1.5, fctd = fctk,0.05/1.5); N/mm2, ecm in GPa.
-- B35 (cube 35 N/mm2) takes fck = 0.8 x 35 = 28 and the Table 3.1 formulas.
CREATE TABLE Beton (id INTEGER PRIMARY KEY, klasa TEXT, fgcube INTEGER, fck INTEGER, fctk REAL, fctm REAL, fcd REAL, fctd REAL, ecm INTEGER);
INSERT INTO Beton VALUES (1, 'B25', 25, 20, 1.5, 2.2, 13.33, 1.0, 30);
INSERT INTO Beton VALUES (2, 'B30', 30, 25, 1.8, 2.6, 16.67, 1.2, 31);
INSERT INTO Beton VALUES (3, 'B35', 35, 28, 1.9, 2.8, 18.67, 1.29, 32);
INSERT INTO Beton VALUES (4, 'B37', 37, 30, 2.0, 2.9, 20.0, 1.33, 33);
INSERT INTO Beton VALUES (5, 'B45', 45, 35, 2.2, 3.2, 23.33, 1.47, 34);

-- National annexes; their id is the id of their row in wspolczynniki_materialowe.
CREATE TABLE zalacznikiKrajowe (id INTEGER PRIMARY KEY, nazwaPL TEXT, nazwaEN TEXT, nazwaFR TEXT);
INSERT INTO zalacznikiKrajowe VALUES (1, 'Polska', 'Poland', 'Pologne');
INSERT INTO zalacznikiKrajowe VALUES (2, 'Zalecane (EN)', 'Recommended (EN)', 'Recommandé (EN)');

-- Partial and combination factors (EN 1990 A1, EN 1992/1994): gammaM deck, gammaS, gammaC, gammaVS,
-- then gamma and fire-situation factor (psi1, EN 1990 Table A1.1) of each load kind; id last.
CREATE TABLE wspolczynniki_materialowe (gammaM REAL, gammaS REAL, gammaC REAL, gammaVS REAL,
  stale REAL, staleOgien REAL, zmienne REAL, zmienneOgien REAL, snieg REAL, sniegOgien REAL, wiatr REAL, wiatrOgien REAL, id INTEGER);
INSERT INTO wspolczynniki_materialowe VALUES (1.0, 1.15, 1.4, 1.25, 1.35, 1.0, 1.5, 0.5, 1.5, 0.2, 1.5, 0.2, 1);
INSERT INTO wspolczynniki_materialowe VALUES (1.0, 1.15, 1.5, 1.25, 1.35, 1.0, 1.5, 0.5, 1.5, 0.2, 1.5, 0.2, 2);

-- Continuous-beam coefficients of the deck at the construction stage, by number of props
-- (0: one span, 1: two equal spans, 2 and more: three equal spans); _s the slab weight on all spans,
-- _z the construction load in its worst pattern; M = md q L2, F = f q L, u = u_fin q L4 / EI.
CREATE TABLE winkler_promienie (id INTEGER PRIMARY KEY, podpory INTEGER, md_plus_s REAL, md_plus_z REAL, md_minus_s REAL, md_minus_z REAL,
  fa_s REAL, fa_z REAL, fb_s REAL, fb_z REAL, u_fin_s REAL, u_fin_z REAL);
INSERT INTO winkler_promienie VALUES (1, 0, 0.125, 0.125, 0.0, 0.0, 0.5, 0.5, 0.0, 0.0, 0.01302, 0.01302);
INSERT INTO winkler_promienie VALUES (2, 1, 0.070, 0.096, 0.125, 0.125, 0.375, 0.438, 1.25, 1.25, 0.00541, 0.00923);
INSERT INTO winkler_promienie VALUES (3, 2, 0.080, 0.101, 0.100, 0.117, 0.400, 0.450, 1.10, 1.20, 0.00677, 0.00990);

-- Welded meshes (EN 10080): bar diameter mm, area mm2/m, weight kg/m2.
CREATE TABLE siatka (name TEXT, diameter REAL, value INTEGER, weight REAL);
INSERT INTO siatka VALUES ('Q131', 5.0, 131, 2.06);
INSERT INTO siatka VALUES ('Q188', 6.0, 188, 2.96);
INSERT INTO siatka VALUES ('Q257', 7.0, 257, 4.03);
INSERT INTO siatka VALUES ('Q335', 8.0, 335, 5.26);
INSERT INTO siatka VALUES ('Q424', 9.0, 424, 6.66);
INSERT INTO siatka VALUES ('Q524', 10.0, 524, 8.22);

-- Reinforcing steel: fyk, fyd = fyk/1.15 (N/mm2).
CREATE TABLE stal (id INTEGER PRIMARY KEY, klasa TEXT, fyk INTEGER, fyd REAL);
INSERT INTO stal VALUES (1, 'B500SP', 500, 434.78);
INSERT INTO stal VALUES (2, 'B500B', 500, 434.78);

-- Reduction factors at temperature (EN 1994-1-2): kya reinforcing bars (Table 3.4, hot rolled),
-- kys structural steel of the deck (Table 3.2), kyc normal-weight concrete (Table 3.3).
CREATE TABLE SCSiAN (temperature INTEGER, kya REAL, kys REAL, kyc REAL);
INSERT INTO SCSiAN VALUES (20, 1.0, 1.0, 1.0);
INSERT INTO SCSiAN VALUES (100, 1.0, 1.0, 1.0);
INSERT INTO SCSiAN VALUES (200, 1.0, 1.0, 0.95);
INSERT INTO SCSiAN VALUES (300, 1.0, 1.0, 0.85);
INSERT INTO SCSiAN VALUES (400, 1.0, 1.0, 0.75);
INSERT INTO SCSiAN VALUES (500, 0.78, 0.78, 0.60);
INSERT INTO SCSiAN VALUES (600, 0.47, 0.47, 0.45);
INSERT INTO SCSiAN VALUES (700, 0.23, 0.23, 0.30);
INSERT INTO SCSiAN VALUES (800, 0.11, 0.11, 0.15);
INSERT INTO SCSiAN VALUES (900, 0.06, 0.06, 0.08);
INSERT INTO SCSiAN VALUES (1000, 0.04, 0.04, 0.04);
INSERT INTO SCSiAN VALUES (1100, 0.02, 0.02, 0.01);
INSERT INTO SCSiAN VALUES (1200, 0.0, 0.0, 0.0);

-- EN 1994-1-2 Annex D, Table D.1: fire resistance for thermal insulation, t_i = a0 + a1 h1 + a2 Phi + a3 A/Lr + a4/l3 + a5 A/(Lr l3).
CREATE TABLE SDERGFLAM (concreteType TEXT, a0 REAL, a1 REAL, a2 REAL, a3 REAL, a4 REAL, a5 REAL);
INSERT INTO SDERGFLAM VALUES ('NC', -28.8, 1.55, -12.6, 0.33, -735, 48.0);
INSERT INTO SDERGFLAM VALUES ('LC', -79.2, 2.18, -2.44, 0.56, -542, 52.3);

-- Table D.2: deck temperatures, theta_a = b0 + b1/l3 + b2 A/Lr + b3 Phi + b4 Phi2 (lower flange, web, upper flange).
CREATE TABLE SDERGSTREK (concreteType TEXT, id_oo INTEGER, steelPart TEXT, b0 REAL, b1 REAL, b2 REAL, b3 REAL, b4 REAL);
INSERT INTO SDERGSTREK VALUES ('NC', 60, 'dolna', 951, -1197, -2.32, 86.4, -150.7);
INSERT INTO SDERGSTREK VALUES ('NC', 60, 'srodnik', 661, -833, -2.96, 537.7, -351.9);
INSERT INTO SDERGSTREK VALUES ('NC', 60, 'gorna', 340, -3269, -2.62, 1148.4, -679.8);
INSERT INTO SDERGSTREK VALUES ('NC', 90, 'dolna', 1018, -839, -1.55, 65.1, -108.1);
INSERT INTO SDERGSTREK VALUES ('NC', 90, 'srodnik', 816, -959, -2.21, 464.9, -340.2);
INSERT INTO SDERGSTREK VALUES ('NC', 90, 'gorna', 618, -2786, -1.79, 767.9, -472.0);
INSERT INTO SDERGSTREK VALUES ('NC', 120, 'dolna', 1063, -679, -1.13, 46.7, -82.8);
INSERT INTO SDERGSTREK VALUES ('NC', 120, 'srodnik', 925, -949, -1.82, 344.2, -267.4);
INSERT INTO SDERGSTREK VALUES ('NC', 120, 'gorna', 770, -2460, -1.67, 592.6, -379.0);

-- Table D.3: bar temperature, theta_s = c0 + c1 u3/h2 + c2 z + c3 A/Lr + c4 alpha + c5/l3.
CREATE TABLE SDERGPROCD (concreteType TEXT, id_oo INTEGER, c0 REAL, c1 REAL, c2 REAL, c3 REAL, c4 REAL, c5 REAL);
INSERT INTO SDERGPROCD VALUES ('NC', 60, 1191, -250, -240, -5.01, 1.04, -925);
INSERT INTO SDERGPROCD VALUES ('NC', 90, 1342, -256, -235, -5.30, 1.39, -1267);
INSERT INTO SDERGPROCD VALUES ('NC', 120, 1387, -238, -227, -4.79, 1.68, -1326);

-- Table D.4: limiting temperature, theta_lim = d0 + d1 Ns + d2 A/Lr + d3 Phi + d4/l3.
CREATE TABLE SDERGPROCK (concreteType TEXT, id_oo INTEGER, d0 REAL, d1 REAL, d2 REAL, d3 REAL, d4 REAL);
INSERT INTO SDERGPROCK VALUES ('NC', 60, 867, -0.00019, -8.75, -123, -1378);
INSERT INTO SDERGPROCK VALUES ('NC', 90, 1055, -0.00022, -9.91, -154, -1990);
INSERT INTO SDERGPROCK VALUES ('NC', 120, 1144, -0.00022, -9.71, -166, -2155);

-- Annex D.5: field of application (mm), re-entrant (concave) and trapezoidal profiles.
CREATE TABLE SDERGPROD (param TEXT, minConcave REAL, maxConcave REAL, min REAL, max REAL);
INSERT INTO SDERGPROD VALUES ('l1', 77.0, 135.0, 80.0, 155.0);
INSERT INTO SDERGPROD VALUES ('l2', 110.0, 150.0, 32.0, 132.0);
INSERT INTO SDERGPROD VALUES ('l3', 38.5, 97.5, 40.0, 115.0);
INSERT INTO SDERGPROD VALUES ('h1', 50.0, 130.0, 50.0, 125.0);
INSERT INTO SDERGPROD VALUES ('h2', 30.0, 60.0, 50.0, 100.0);

-- Fire resistance classes (REI), minutes.
CREATE TABLE odpornosc_ogniowa (time INTEGER);
INSERT INTO odpornosc_ogniowa VALUES (30);
INSERT INTO odpornosc_ogniowa VALUES (60);
INSERT INTO odpornosc_ogniowa VALUES (90);
INSERT INTO odpornosc_ogniowa VALUES (120);
