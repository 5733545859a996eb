#!/usr/bin/env python3
"""Stand-in for the Wordbase update server (updates.wordbase.example), which cannot be had here.

formMain.UseCounter asks http://updates.wordbase.example/wbversion.cgi?strTemp=<major.minor.build>
for the newest version. This server answers that request with the version given when it was
started. The program reaches it unchanged, through the proxy that Mono takes from http_proxy:

    python3 stubs/update_server.py 3.1.0 8123 &
    http_proxy=http://127.0.0.1:8123 mono Wordbase3.exe
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/wbversion.cgi":
            self.send_error(404)
            return
        body = self.server.newest.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8123), Handler)
    server.newest = sys.argv[1]
    server.serve_forever()
