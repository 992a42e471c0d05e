#!/usr/bin/env python3
# Stand-in for Poser's PRPC daemon and DAZ Studio's DRPC: listens on 127.0.0.1 at the port
# given, appends each request line it receives to the log file, and answers one line.
# Usage: rpcd.py PORT LOGFILE
import socketserver
import sys


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        line = self.rfile.readline().decode('utf-8').rstrip('\r\n')
        with open(sys.argv[2], 'a', encoding='utf-8') as log:
            log.write(line + '\n')
        self.wfile.write(b'OK\n')


socketserver.TCPServer.allow_reuse_address = True
with socketserver.TCPServer(('127.0.0.1', int(sys.argv[1])), Handler) as server:
    server.serve_forever()
