# Stand-in SMTP server (aiosmtpd) on 127.0.0.1 for the mailer 001_ElroVia: prints each received message and saves it to a folder.
# Usage: /usr/bin/python3 stubs/smtp_server.py PORT FOLDER [USER:PASSWORD]
# With USER:PASSWORD it requires AUTH (PLAIN or LOGIN, allowed without TLS) and accepts only that password.
# Each message goes to FOLDER/NNNN.eml, headed by X-Mail-From:, X-Rcpt-To: (recipients, space-separated) and X-Auth-User: lines.
import itertools, logging, os, sys, threading, warnings
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

port, folder = int(sys.argv[1]), sys.argv[2]
user, password = sys.argv[3].split(":", 1) if len(sys.argv) > 3 else (None, None)
count = itertools.count(1)
warnings.simplefilter("ignore")
logging.getLogger("mail.log").setLevel(logging.ERROR)


class Handler:
    async def handle_DATA(self, server, session, envelope):
        auth = session.auth_data.login.decode() if session.auth_data else ""
        text = "X-Mail-From: %s\nX-Rcpt-To: %s\nX-Auth-User: %s\n" % (envelope.mail_from, " ".join(envelope.rcpt_tos), auth)
        text += envelope.content.decode("utf-8", "replace")
        with open(os.path.join(folder, "%04d.eml" % next(count)), "w") as f:
            f.write(text)
        print(text + "\n----", flush=True)
        return "250 OK"


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = auth_data.login.decode() == user and auth_data.password.decode() == password
    return AuthResult(success=ok, handled=False, auth_data=auth_data)


os.makedirs(folder, exist_ok=True)
kwargs = dict(authenticator=authenticator, auth_required=True, auth_require_tls=False) if user else {}
controller = Controller(Handler(), hostname="127.0.0.1", port=port, **kwargs)
controller.start()
print("SMTP stand-in listening on 127.0.0.1:%d, saving to %s%s" % (port, folder, ", AUTH required" if user else ""), flush=True)
threading.Event().wait()
