#!/usr/bin/env python3
"""Stand-in for the update server behind MainForm.HttpVersionCheck.

Serves {"version": "<version>"} for GET of any path ending in versioninfo.json (query string allowed),
404 for anything else, on 127.0.0.1.

    python3 stubs/update-server/server.py <port> <version>      e.g. ... 8080 9.9.9.9
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if not urlsplit(self.path).path.endswith("versioninfo.json"):
            self.send_error(404)
            return
        body = json.dumps({"version": self.server.version}).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port, version = int(sys.argv[1]), sys.argv[2]
    server = HTTPServer(("127.0.0.1", port), Handler)
    server.version = version
    server.serve_forever()


if __name__ == "__main__":
    main()
