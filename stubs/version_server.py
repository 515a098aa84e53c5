#!/usr/bin/env python3
# Stand-in for the vendor's version server, which can't be had here. It answers
# /Registration/VersionNumber.php (asked by Program.CheckForUpdates and by RegistrationInfo's
# Check for Updates) with the page those parse: "<body>", two characters, the version, two
# characters, "</body>". The version is the first argument (else SYROZO_VERSION, else 3.4),
# the port the second (else 8642). It listens on 127.0.0.1 and is reached as an HTTP proxy:
#     python3 stubs/version_server.py 3.4 8642 &
#     http_proxy=http://127.0.0.1:8642 mono SyroZo.exe
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

VERSION = sys.argv[1] if len(sys.argv) > 1 else os.environ.get("SYROZO_VERSION", "3.4")
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8642


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # Through a proxy the request line holds the whole address; only its path counts.
        if urlsplit(self.path).path != "/Registration/VersionNumber.php":
            self.send_error(404)
            return
        page = ("<html><head><title>Version</title></head><body>\r\n" + VERSION
                + "\r\n</body></html>").encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
