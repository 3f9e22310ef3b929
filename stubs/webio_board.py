#!/usr/bin/env python3
"""Stand-in for the WebIO board (a device) for trying WebIO TM on this machine.

serve: answers the board's HTTP pages on 127.0.0.1: GET /index.htm gives a page with the
       <version> tag; GET /webiox10.spi and GET /label.spi print what they were asked and answer 200.
send:  sends the board's UDP datagrams, built from the values given, to the program's UDP port.

  python3 stubs/webio_board.py serve --version V4.01.05-20131 [--port 80]
  python3 stubs/webio_board.py send T --sensor A3 --celsius 21.5 [--channel 1 --humidity 40 --board 12:34:56 --nochecksum]
  python3 stubs/webio_board.py send K --mac 0A:0B:0C --ip 192.168.1.50 --version 4.1.5
  python3 stubs/webio_board.py send E --mac 0A:0B:0C --relays 5 --inputs 10
  python3 stubs/webio_board.py send WebIO [--text "WebIO board"]
  (send takes --to HOST:PORT, default 127.0.0.1:4040)
"""
import argparse
import http.server
import socket
from urllib.parse import urlsplit, parse_qsl


def three_bytes(text):
    return bytes(int(part, 16) for part in text.split(":"))


def datagram(args):
    if args.kind == "T":
        tenths = round(abs(args.celsius) * 10)
        sensor = int(args.sensor, 16)
        body = three_bytes(args.board) + bytes([args.channel, ord("-" if args.celsius < 0 else "+"),
                                                tenths // 10, tenths % 10, args.humidity, sensor >> 4, sensor & 15, 0, 0])
        checksum = ord(" ") if args.nochecksum else sum(body) % 256
        return b"T" + body + bytes([checksum])
    if args.kind == "K":
        ip = bytes(int(part) for part in args.ip.split("."))
        version = bytes(int(part) for part in args.version.split("."))
        return b"KI" + three_bytes(args.mac) + b"M" + ip + version
    if args.kind == "E":
        return b"EI" + three_bytes(args.mac) + bytes([args.relays, args.inputs])
    return args.text.encode("ascii")


class BoardPages(http.server.BaseHTTPRequestHandler):
    version_text = ""
    # A buffered writer, flushed once after do_GET: headers and body leave in one write, so one
    # read holds the whole answer, as with the board.
    wbufsize = -1

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/index.htm":
            body = "<html><head><title>WebIO</title></head><body><version>%s</version></body></html>" % self.version_text
        elif url.path in ("/webiox10.spi", "/label.spi"):
            print(url.path[1:], " ".join("%s=%s" % pair for pair in parse_qsl(url.query, keep_blank_values=True)), flush=True)
            body = "<html><body>OK</body></html>"
        else:
            self.send_error(404)
            return
        data = body.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the WebIO board.")
    commands = parser.add_subparsers(dest="command", required=True)
    serve = commands.add_parser("serve", help="answer the board's HTTP pages")
    serve.add_argument("--version", required=True, help="the 14-character version that /index.htm shows")
    serve.add_argument("--port", type=int, default=80)
    send = commands.add_parser("send", help="send one UDP datagram")
    send.add_argument("kind", choices=["T", "K", "E", "WebIO"])
    send.add_argument("--to", default="127.0.0.1:4040")
    send.add_argument("--board", default="12:34:56")
    send.add_argument("--channel", type=int, default=1)
    send.add_argument("--celsius", type=float, default=20.0)
    send.add_argument("--humidity", type=int, default=0)
    send.add_argument("--sensor", default="A3", help="sensor ID, two hex digits")
    send.add_argument("--nochecksum", action="store_true", help="a space in place of the checksum")
    send.add_argument("--mac", default="0A:0B:0C")
    send.add_argument("--ip", default="127.0.0.1")
    send.add_argument("--version", default="4.1.5")
    send.add_argument("--relays", type=int, default=0)
    send.add_argument("--inputs", type=int, default=0)
    send.add_argument("--text", default="WebIO")
    args = parser.parse_args()

    if args.command == "serve":
        if len(args.version) != 14:
            parser.error("--version must be 14 characters: the program reads 14")
        BoardPages.version_text = args.version
        print("WebIO board stand-in serving on 127.0.0.1:%d" % args.port, flush=True)
        http.server.HTTPServer(("127.0.0.1", args.port), BoardPages).serve_forever()
    else:
        host, port = args.to.rsplit(":", 1)
        socket.socket(socket.AF_INET, socket.SOCK_DGRAM).sendto(datagram(args), (host, int(port)))


if __name__ == "__main__":
    main()
