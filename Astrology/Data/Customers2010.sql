-- Customers2010.db: the program's own records, empty at first. Dates are ISO text as System.Data.SQLite writes DbType.DateTime.
CREATE TABLE Horoscope (RegNo INTEGER PRIMARY KEY AUTOINCREMENT, RegDate DATETIME, Name TEXT, Sex BOOLEAN, BTime DATETIME, State TEXT, District TEXT);
CREATE TABLE MarriageBureau (RegNo INTEGER PRIMARY KEY AUTOINCREMENT, RegDate DATETIME, Name TEXT, Sex BOOLEAN, BTime DATETIME, State TEXT, District TEXT,
  Star TEXT, Dhasa TEXT, Papam TEXT, MarsAt INTEGER, AstroRem TEXT,
  Rasi1 TEXT, Rasi2 TEXT, Rasi3 TEXT, Rasi4 TEXT, Rasi5 TEXT, Rasi6 TEXT, Rasi7 TEXT, Rasi8 TEXT, Rasi9 TEXT, Rasi10 TEXT, Rasi11 TEXT, Rasi12 TEXT,
  Navamsa1 TEXT, Navamsa2 TEXT, Navamsa3 TEXT, Navamsa4 TEXT, Navamsa5 TEXT, Navamsa6 TEXT,
  Navamsa7 TEXT, Navamsa8 TEXT, Navamsa9 TEXT, Navamsa10 TEXT, Navamsa11 TEXT, Navamsa12 TEXT);
-- Read by position: the date first (Panchanga), the date last (RasiTurn).
CREATE TABLE Panchanga (EngDate DATETIME PRIMARY KEY NOT NULL, MalDate TEXT, Panchanga TEXT, Remarks TEXT);
CREATE TABLE RasiTurn (Planet TEXT NOT NULL, RasiFrom TEXT, RasiTo TEXT, TurnTime DATETIME NOT NULL, PRIMARY KEY (Planet, TurnTime));
