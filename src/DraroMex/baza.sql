-- The catalogue's tables, with the columns that BazaDanych reads.
CREATE TABLE Aplikacje (
    Id INTEGER PRIMARY KEY,
    Marka TEXT(50),
    Model TEXT(50),
    Wersja TEXT(100),
    Nadwozie TEXT(50),
    Opis TEXT(255),
    OdMies INTEGER,
    OdRoku INTEGER,
    DoMies INTEGER,
    DoRoku INTEGER,
    Diesel BIT,
    CAT BIT,
    ccm INTEGER,
    HP INTEGER,
    KW INTEGER,
    Plik INTEGER
);

CREATE TABLE Składy (
    Id INTEGER,
    Zallavik TEXT(20)
);

CREATE TABLE ZallavikCennik (
    Zallavik TEXT(20),
    Zastosowanie TEXT(255),
    Nazwa TEXT(255),
    Produkt TEXT(50),
    Major INTEGER,
    Minor INTEGER,
    Cena2 CURRENCY,
    Cena3 CURRENCY,
    DataC DATETIME
);

CREATE TABLE ZallavikKros (
    Zallavik TEXT(20),
    Kros TEXT(50)
);
