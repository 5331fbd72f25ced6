# Stand-in for the page's SMTP server (smtp.gmail.com:587) on localhost:587: STARTTLS, any login, a maildir.
import ssl, sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

cert, key, maildir = sys.argv[1:]
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain(cert, key)
Controller(Mailbox(maildir), hostname="localhost", port=587, tls_context=context,
           authenticator=lambda *login: AuthResult(success=True)).start()
threading.Event().wait()
