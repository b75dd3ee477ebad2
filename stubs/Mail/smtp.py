# Stands in for the mail server mail.tienda.example:25: Debian's aiosmtpd keeping each message in a
# Maildir, and taking STARTTLS with the given certificate before any mail. Mono's SmtpClient speaks
# TLS 1.0 only, so the stand-in accepts it. It offers no AUTH: it stands in for no sign-in service.
# Usage: smtp.py PORT MAILDIR CERT KEY
import signal
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox

contexto = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
contexto.minimum_version = ssl.TLSVersion.TLSv1
contexto.set_ciphers("DEFAULT:@SECLEVEL=0")
contexto.load_cert_chain(sys.argv[3], sys.argv[4])
Controller(Mailbox(sys.argv[2]), hostname="127.0.0.1", port=int(sys.argv[1]), tls_context=contexto, require_starttls=True,
           auth_exclude_mechanism=["LOGIN", "PLAIN"]).start()
signal.pause()
