#!/usr/bin/env python3
"""Stand-in for the activation site that WebServerRequest posts to, which can't be had here.

It serves on a loopback port and is reached as the program's HTTP proxy
(http_proxy=http://127.0.0.1:PORT). It answers by the `method` value, from the form or the
query: getSerial and serialActivate belong to the licence server and are always refused with
"1006"; getVersion and getModule answer the version and the comma-separated id=name list of the
data file; getAdvertising, an ad service, answers empty.

Usage: activation_site.py PORT DATAFILE
DATAFILE holds the version on its first line, then one id=name a line; it is read at each request.
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


class Site(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        fields = parse_qs(urlsplit(self.path).query)
        fields.update(parse_qs(self.rfile.read(length).decode("utf-8")))
        method = fields.get("method", [""])[0]
        with open(sys.argv[2], encoding="utf-8") as data:
            lines = [line.strip() for line in data if line.strip()]
        if method in ("getSerial", "serialActivate"):
            answer = "1006"
        elif method == "getVersion":
            answer = lines[0]
        elif method == "getModule":
            answer = ",".join(lines[1:])
        else:
            answer = ""
        body = answer.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_GET = do_POST

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Site).serve_forever()
