-- Sample data: a small catalogue that stands in for the one the catalogue's update program delivers.
-- run.sh makes baza.mdb from src/DraroMex/baza.sql and these rows; the tests use them too.
INSERT INTO Aplikacje VALUES
 (1, 'Fiat', 'Punto', '1.2 8V', 'Hatchback', 'Front axle', 9, 1999, 6, 2003, 0, 1, 1242, 60, 44, 1),
 (2, 'Fiat', 'Punto', '1.9 JTD', 'Hatchback', 'Front axle', NULL, 1999, NULL, 2005, 1, 1, 1910, 80, 59, 2),
 (3, 'Fiat', 'Punto', '1.2 8V', 'Van', 'Rear axle', 3, 2003, NULL, NULL, 0, 1, 1242, 60, 44, 3),
 (4, 'Fiat', 'Panda', '1.1', 'Hatchback', NULL, 9, 2003, 12, 2012, 0, 1, 1108, 54, 40, 4),
 (5, 'Opel', 'Astra', '1.6 16V', 'Kombi', 'Front axle', 2, 1998, 12, 2004, 0, 1, 1598, 101, 74, 5),
 (6, 'Opel', 'Astra', '1.7 DTI', 'Sedan', 'Front axle', NULL, NULL, 5, 2009, 1, 1, 1686, 75, 55, 6),
 (7, 'Volkswagen', 'Golf', '1.9 TDI', 'Hatchback', 'Front axle', 10, 1997, 6, 2003, 1, 1, 1896, 90, 66, 7),
 (8, 'Volkswagen', 'Golf', '1.9 TDI', 'Kombi', 'Rear axle', 5, 1999, NULL, 2006, 1, 1, 1896, 90, 66, 8);

INSERT INTO ZallavikCennik VALUES
 ('03.071', 'Fiat Punto, Volkswagen Golf', 'Brake pads', 'ZALLAVIK', 3, 71, 120.50, NULL, '2014-03-01'),
 ('03.072', 'Fiat Punto, Opel Astra', 'Brake pads', 'ZALLAVIK', 3, 72, NULL, NULL, '2015-06-15'),
 ('03.105', 'Fiat Panda', 'Brake shoes', 'ZALLAVIK', 3, 105, NULL, NULL, '2016-09-01'),
 ('05.110', 'Fiat Punto, Opel Astra', 'Brake disc', 'ZALLAVIK', 5, 110, NULL, 88.00, '2016-01-10'),
 ('05.120', 'Opel Astra, Volkswagen Golf', 'Brake disc', 'ZALLAVIK', 5, 120, NULL, NULL, '2017-04-20');
-- Every part is listed under both product values that the catalogue's queries select.
INSERT INTO ZallavikCennik SELECT Zallavik, Zastosowanie, Nazwa, 'POLMOSTRÓW', Major, Minor, Cena2, Cena3, DataC FROM ZallavikCennik;

INSERT INTO Składy VALUES
 (1, '03.071'), (1, '05.110'), (2, '03.072'), (2, '05.120'), (3, '03.071'), (4, '03.105'),
 (5, '03.072'), (5, '05.110'), (6, '05.120'), (7, '03.071'), (7, '05.120'), (8, '03.072');

INSERT INTO ZallavikKros VALUES
 ('03.071', 'AB-12 34'), ('03.071', 'GDB 1550'), ('03.072', 'F 026 400.123'),
 ('03.105', 'BS-7 19'), ('05.110', 'DF/4410'), ('05.120', 'X-5.66');
