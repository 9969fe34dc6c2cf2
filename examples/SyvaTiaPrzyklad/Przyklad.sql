-- Przykładowe dane SyvaTia: kategoria i typ, grupa funkcji tego typu i po jednej funkcji każdego rodzaju.
insert into Kategorie(kategoria, opis, lp) values ('FAKTURY', 'Faktury', 1);
insert into Typy(kategoria, typ, opis, lp) values ('FAKTURY', 'FV', 'Faktura VAT', 1);
insert into Grupy(grupa, opis, lp) values ('KLIENT', 'Dane klienta', 1);
insert into TypyGrupy(kategoria, typ, grupa) values ('FAKTURY', 'FV', 'KLIENT');
insert into Funkcje(funkcja, funkcjaNazwa, opis, lp, grupa, tablica, kodKreskowy, parametr) values
    ('NAZWISKO', 'Nazwisko', 'Nazwisko klienta', 1, 'KLIENT', false, false, false),
    ('ADRES', 'Adres', 'Adres klienta; parametr: rodzaj adresu', 2, 'KLIENT', false, false, true),
    ('POZYCJE', 'Pozycje', 'Pozycje faktury', 3, 'KLIENT', true, false, false),
    ('KOD', 'Kod kreskowy', 'Kod kreskowy dokumentu', 4, 'KLIENT', false, true, false);
insert into Kolumny(funkcja, kolumnaNr, kolumnaNazwa) values ('POZYCJE', 1, 'Towar'), ('POZYCJE', 2, 'Ilosc'), ('POZYCJE', 3, 'Cena');
