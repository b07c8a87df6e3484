#!/usr/bin/env python3
"""Stand-in of the menu data server: serves the files of a folder over HTTP on 127.0.0.1,
by the last part of the requested path, also for proxy requests that carry the whole address.
Usage: data-server.py FOLDER [PORT]   (port 0 or none: a free one; the first line printed names it)"""
import http.server
import os
import sys

folder = sys.argv[1]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = self.path.split("?")[0].rstrip("/").rsplit("/", 1)[-1]
        path = os.path.join(folder, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        sys.stderr.write("data-server: " + format % args + "\n")


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
print("serving %s on 127.0.0.1:%d" % (folder, server.server_address[1]), flush=True)
server.serve_forever()
