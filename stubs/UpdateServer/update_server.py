#!/usr/bin/env python3
"""Stand-in for SmartBackup's update server (https://updates.example/SmartTools/Updates/SmartBackup/).

A proxy on 127.0.0.1 (a client reaches it with http_proxy=http://127.0.0.1:PORT): the tunnel a client opens to the
server (CONNECT) is answered over TLS with the certificate cert.pem beside this script, made with openssl at the first
start, and each request in it with the file of the URL's path from a folder. Plain HTTP is refused, as the server
serves HTTPS only. Mono trusts the certificate after `cert-sync --user cert.pem`.
Usage: update_server.py [PORT] [FOLDER]   (defaults: 8765, the folder www beside this script)
"""
import functools
import http.server
import os
import ssl
import subprocess
import sys


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.request = self.server.tls.wrap_socket(self.request, server_side=True)
        self.setup()
        self.handle()
        self.close_connection = True

    def send_head(self):
        if not isinstance(self.request, ssl.SSLSocket):
            self.send_error(403, "HTTPS only")
            return None
        return super().send_head()


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    here = os.path.dirname(os.path.abspath(__file__))
    folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(here, "www")
    cert, key = os.path.join(here, "cert.pem"), os.path.join(here, "key.pem")
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=updates.example",
                        "-addext", "subjectAltName=DNS:updates.example", "-keyout", key, "-out", cert], check=True, capture_output=True)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=folder))
    server.tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    server.tls.load_cert_chain(cert, key)
    print(f"serving {folder} on 127.0.0.1:{port}", flush=True)
    server.serve_forever()
