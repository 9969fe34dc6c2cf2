# Zamiennik serwera poczty wychodzącej dla INFRAMail: Debianowy python3-aiosmtpd na podanym adresie, z wymaganym
# STARTTLS i logowaniem podanym loginem i hasłem; listy zapisuje jego handler Mailbox w Maildirze.
# SmtpClient z Mono 6.8 zna tylko TLS 1.0, więc ten serwer go przyjmuje.
# serwer.py HOST PORT CERTYFIKAT KLUCZ MAILDIR LOGIN HASLO
import ssl
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

host, port, certyfikat, klucz, maildir, login, haslo = sys.argv[1:]

tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.minimum_version = ssl.TLSVersion.TLSv1
tls.set_ciphers("DEFAULT@SECLEVEL=0")
tls.load_cert_chain(certyfikat, klucz)


def sprawdz(serwer, sesja, koperta, mechanizm, dane):
    return AuthResult(success=dane.login == login.encode() and dane.password == haslo.encode())


Controller(Mailbox(maildir), hostname=host, port=int(port), tls_context=tls, require_starttls=True,
           auth_required=True, authenticator=sprawdz).start()
threading.Event().wait()
