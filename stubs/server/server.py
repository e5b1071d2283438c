#!/usr/bin/env python3
# Stand-in for the product's update server and licence server, on 127.0.0.1 only.
#   GET /update.xml   the update data (DIR/update.xml): version, free-restore count (Quanxian), download URL
#   GET /<file>       any other file of DIR as bytes, e.g. the installer setup.exe
#   /activate         the licence server: no real one can be had, so every request is refused ("0")
# Usage: python3 stubs/server/server.py [--port 18080] [--data DIR]   (DIR defaults to this folder)
import argparse
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    data_dir = os.path.dirname(os.path.abspath(__file__))

    def send(self, code, body, ctype):
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def refuse(self):
        length = int(self.headers.get('Content-Length') or 0)
        self.rfile.read(length)
        self.send(200, b'0', 'text/plain')

    def do_GET(self):
        path = self.path.split('?', 1)[0]
        if path == '/activate':
            return self.refuse()
        name = os.path.basename(path)
        file = os.path.join(self.data_dir, name)
        if not name or not os.path.isfile(file):
            return self.send(404, b'not found', 'text/plain')
        with open(file, 'rb') as f:
            body = f.read()
        ctype = 'text/xml; charset=utf-8' if name.endswith('.xml') else 'application/octet-stream'
        self.send(200, body, ctype)

    def do_POST(self):
        if self.path.split('?', 1)[0] == '/activate':
            return self.refuse()
        self.send(404, b'not found', 'text/plain')

    def log_message(self, format, *args):
        pass


def main():
    parser = argparse.ArgumentParser(description='update and licence server stand-in')
    parser.add_argument('--port', type=int, default=18080)
    parser.add_argument('--data', default=Handler.data_dir)
    args = parser.parse_args()
    Handler.data_dir = os.path.abspath(args.data)
    ThreadingHTTPServer(('127.0.0.1', args.port), Handler).serve_forever()


if __name__ == '__main__':
    main()
