#!/usr/bin/env python3
# Stand-in for an environmental monitor (EM1/Voyager unit), not the maker's firmware: a plain device
# that answers http://<address>/sensors.xml in the form OverseerLib's EM1Config reads, reporting the
# readings it is given on its command line.
#   em1device.py PORT "GROUP=TEMP[,HUMIDITY[,WETNESS]]" [...]   e.g. em1device.py 8081 "Server Room=72.5,40"
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import quoteattr, escape

port = int(sys.argv[1])
groups = []
for arg in sys.argv[2:]:
    name, values = arg.split('=', 1)
    groups.append((name, values.split(',')))

def sensors_xml():
    out = '<EM1 TempUnits=%s RHUnits=%s>' % (quoteattr('\u00baF'), quoteattr('% RH'))
    for name, values in groups:
        out += '<Group Name=%s>' % quoteattr(name)
        for tag, value in zip(('Temperature', 'Humidity', 'Wetness'), values):
            out += '<%s>%s</%s>' % (tag, escape(value), tag)
        out += '</Group>'
    return (out + '</EM1>').encode('utf-8')

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path != '/sensors.xml':
            self.send_error(404)
            return
        body = sensors_xml()
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)
    def log_message(self, *args):
        pass

HTTPServer(('127.0.0.1', port), Handler).serve_forever()
