#!/usr/bin/env python3
"""Remplaçant (stand-in) du serveur SMTP smtp.mailer.example:587 auquel frmLogin envoie le nouveau
mot de passe. Il parle EHLO, STARTTLS, AUTH (PLAIN, LOGIN : tout identifiant est accepté), MAIL,
RCPT, DATA, RSET, NOOP et QUIT, sur 127.0.0.1, et écrit chaque message reçu dans un fichier .eml
du dossier courrier/ de son dossier de travail.

Au premier démarrage il fait un certificat pour smtp.mailer.example (openssl) et le fait
approuver par la machine (update-ca-certificates, que ca-certificates-mono relaie à Mono).

Usage : smtp_remplacant.py DOSSIER [PORT]
"""
import os
import shutil
import socketserver
import ssl
import subprocess
import sys
import time

NOM = "smtp.mailer.example"


def certificat(dossier):
    cert = os.path.join(dossier, "cert.pem")
    cle = os.path.join(dossier, "cle.pem")
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", cle, "-out", cert, "-subj", "/CN=" + NOM,
                        "-addext", "subjectAltName=DNS:" + NOM], check=True, capture_output=True)
        shutil.copy(cert, "/usr/local/share/ca-certificates/" + NOM + ".crt")
        subprocess.run(["update-ca-certificates"], check=True, capture_output=True)
    contexte = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    # Le SmtpClient de Mono propose TLS 1.0 : le serveur l'accepte aussi.
    contexte.minimum_version = ssl.TLSVersion.TLSv1
    contexte.set_ciphers("DEFAULT:@SECLEVEL=0")
    contexte.load_cert_chain(cert, cle)
    return contexte


class Session(socketserver.StreamRequestHandler):
    def repondre(self, ligne):
        self.wfile.write((ligne + "\r\n").encode())
        self.wfile.flush()

    def lire(self):
        return self.rfile.readline().decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        tls = False
        self.repondre("220 " + NOM + " ESMTP")
        while True:
            ligne = self.lire()
            if not ligne:
                return
            commande = ligne.split(" ", 1)[0].upper()
            if commande in ("EHLO", "HELO"):
                self.repondre("250-" + NOM)
                self.repondre("250-AUTH PLAIN LOGIN" if tls else "250-STARTTLS")
                self.repondre("250 8BITMIME")
            elif commande == "STARTTLS" and not tls:
                self.repondre("220 Ready to start TLS")
                self.request = self.server.contexte.wrap_socket(self.request, server_side=True)
                self.rfile = self.request.makefile("rb")
                self.wfile = self.request.makefile("wb")
                tls = True
            elif commande == "AUTH":
                parties = ligne.split(" ")
                if parties[1].upper() == "LOGIN":
                    for invite in ("334 VXNlcm5hbWU6", "334 UGFzc3dvcmQ6"):
                        self.repondre(invite)
                        self.lire()
                elif len(parties) == 2:
                    self.repondre("334 ")
                    self.lire()
                self.repondre("235 2.7.0 Authentication successful")
            elif commande in ("MAIL", "RCPT", "RSET", "NOOP"):
                self.repondre("250 OK")
            elif commande == "DATA":
                self.repondre("354 End data with <CR><LF>.<CR><LF>")
                lignes = []
                while True:
                    l = self.rfile.readline()
                    if l in (b".\r\n", b".\n", b""):
                        break
                    lignes.append(l[1:] if l.startswith(b"..") else l)
                nom = os.path.join(self.server.courrier, "%.6f.eml" % time.time())
                with open(nom, "wb") as f:
                    f.writelines(lignes)
                self.repondre("250 OK: message enregistré")
            elif commande == "QUIT":
                self.repondre("221 Bye")
                return
            else:
                self.repondre("502 Command not implemented")


class Serveur(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    dossier = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 587
    os.makedirs(os.path.join(dossier, "courrier"), exist_ok=True)
    contexte = certificat(dossier)
    serveur = Serveur(("127.0.0.1", port), Session)
    serveur.contexte = contexte
    serveur.courrier = os.path.join(dossier, "courrier")
    serveur.serve_forever()


if __name__ == "__main__":
    main()
