-- Schemat bazy SelvoVo: placówki (Obiadek) i historia ich zmian (ObiadekInfo).
create table if not exists Obiadek (
    id varchar(20) not null,
    przedszkole varchar(20) not null,
    adres varchar(200),
    nrewid int not null,
    wersja varchar(20),
    blokada boolean not null default false,
    primary key (id, przedszkole)
);

create table if not exists ObiadekInfo (
    id serial primary key,
    idobiadek varchar(20) not null,
    przedszkole varchar(20) not null,
    datazmiany timestamp not null,
    ktozmienil varchar(50),
    popdatawersji timestamp,
    popsprzedawca varchar(100),
    popwersja varchar(20),
    zmiana varchar(500)
);
