#!/usr/bin/env python3
"""Stand-in for SmartBackup's update server (http://updates.example/SmartTools/Updates/SmartBackup/).

Serves a folder over HTTP on 127.0.0.1. A request that reaches it as a proxy (an absolute URL, as sent by a client
with http_proxy=http://127.0.0.1:PORT) is answered with the path of that URL, so the plug-in keeps its own URL.
Usage: update_server.py [PORT] [FOLDER]   (defaults: 8765, the folder www beside this script)
"""
import functools
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=folder))
    print(f"serving {folder} on 127.0.0.1:{port}", flush=True)
    server.serve_forever()
