#!/usr/bin/env bash
# Uruchamia w tle usługi, z którymi rozmawiają programy: PostgreSQL (rola i bazy), serwer SMTP
# (Debianowy python3-aiosmtpd z STARTTLS, zapisujący listy w Maildirze) i zamiennik usługi księgowej (stubs/LedgerService).
# Można go wołać wiele razy: uruchamia tylko to, co jeszcze nie działa.
set -euo pipefail
tu=$(cd "$(dirname "$0")" && pwd)
katalog=/tmp/enterprise
mkdir -p "$katalog"/maildir/{new,cur,tmp}

nasluchuje() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
czekaj() { for _ in $(seq 1 100); do nasluchuje "$1" && return 0; sleep 0.2; done; echo "port $1 nie odpowiada" >&2; return 1; }

# PostgreSQL: zainstalowany klaster Debiana
read -r wersja klaster _ < <(pg_lsclusters --no-header | head -n 1)
if ! nasluchuje 5432; then
    pg_ctlcluster "$wersja" "$klaster" start
fi
czekaj 5432
psql_su() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAX "$@"; }
for _ in $(seq 1 50); do psql_su -c 'select 1' >/dev/null 2>&1 && break; sleep 0.2; done
if [ -z "$(psql_su -c "select 1 from pg_roles where rolname='enterprise'")" ]; then
    psql_su -c "create role enterprise login password 'enterprise'"
fi
for baza in selvovo syvatia; do
    if [ -z "$(psql_su -c "select 1 from pg_database where datname='$baza'")" ]; then
        psql_su -c "create database $baza owner enterprise"
    fi
done

# Schemat SelvoVo, gdy w bazie selvovo brak jego tabel
if [ -z "$(psql_su -d selvovo -c "select to_regclass('obiadekinfo')")" ]; then
    PGPASSWORD=enterprise psql -h 127.0.0.1 -U enterprise -d selvovo -v ON_ERROR_STOP=1 -q -f "$tu/../SelvoVo/Baza.sql"
fi

# SMTP na 127.0.0.1:587 (stubs/Smtp/serwer.py): wymagane STARTTLS i logowanie loginem i hasłem z INFRAMail.xml, listy
# w Maildirze $katalog/maildir. Certyfikat localhost powstaje raz i zastępuje poprzedni w zaufanych certyfikatach Mono
# użytkownika (cert-sync); czas w nazwie wystawcy, bo cert-sync gubi nowy certyfikat o nazwie starego.
if [ ! -f "$katalog/smtp.crt" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=enterprise $(date +%s)/CN=localhost" -addext subjectAltName=DNS:localhost \
        -keyout "$katalog/smtp.key" -out "$katalog/smtp.crt" 2>/dev/null
    cert-sync --user "$katalog/smtp.crt" >/dev/null
fi
if ! nasluchuje 587; then
    setsid nohup /usr/bin/python3 "$tu/Smtp/serwer.py" 127.0.0.1 587 "$katalog/smtp.crt" "$katalog/smtp.key" "$katalog/maildir" poczta haslo \
        >"$katalog/smtp.log" 2>&1 </dev/null &
fi
czekaj 587

# Zamiennik usługi księgowej na 127.0.0.1:8085; działa z kopii, więc późniejsze budowanie nie nadpisuje jego plików
if ! nasluchuje 8085; then
    dotnet build "$tu/LedgerService/LedgerService.csproj" -nologo -v q >"$katalog/ledger-build.log" 2>&1 \
        || { cat "$katalog/ledger-build.log"; exit 1; }
    rm -rf "$katalog/ledger"
    cp -r "$tu/LedgerService/bin/Debug/net48" "$katalog/ledger"
    setsid nohup mono "$katalog/ledger/LedgerService.exe" >"$katalog/ledger.log" 2>&1 </dev/null &
fi
czekaj 8085
echo "usługi działają"
