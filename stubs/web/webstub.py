#!/usr/bin/env python3
"""Stand-in for the web hosts AppManager calls (there is no internet here).

It listens on 127.0.0.1 and the program reaches it as its http_proxy / https_proxy:
  - the hosts in "online" (the one Internet.IsOK probes): a plain success;
  - ipwhois.app: /json/ (the caller's address) and /xml/<address> from the "ips" table;
  - api.steampowered.com: GetPlayerSummaries and GetOwnedGames from "players" and "games";
  - media.steampowered.com: a blank placeholder image for any app icon;
  - updates.example over HTTPS (CONNECT, with the certificate the start command makes):
    /appmanager/AMversionControl ("version") and /appmanager/AppManager.exe ("update_file").
Anything else gets an error status. The data file is read again on every request, so a test or
a run can replace it.

Usage: webstub.py --port PORT --data DATA.json [--cert CERT.pem --key KEY.pem]
"""
import argparse
import ipaddress
import json
import os
import re
import socketserver
import ssl
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

IP_FIELDS = ["country", "country_capital", "country_phone", "country_neighbours", "region", "city",
             "latitude", "longitude", "org", "timezone", "timezone_gmt", "currency"]
ARGS = None


def blank_png(size=32):
    raw = b"".join(b"\x00" + b"\xff\xff\xff" * size for _ in range(size))

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def compact(value):
    return json.dumps(value, ensure_ascii=False, separators=(",", ":"))


def answer(host, path, query, client):
    """Returns (status, content type, body bytes) for one request."""
    with open(ARGS.data, encoding="utf-8") as f:
        data = json.load(f)
    if host in data.get("online", []):
        return 200, "text/plain", b"OK"
    if host == "ipwhois.app":
        if path == "/json/":
            return 200, "application/json", compact({"ip": client}).encode()
        match = re.fullmatch(r"/xml/(.*)", path)
        if match:
            address = match.group(1)
            try:
                ipaddress.ip_address(address)
            except ValueError:
                return 200, "text/xml", b"<?xml version=\"1.0\"?><query><success>false</success><message>invalid IP address</message></query>"
            fields = data.get("ips", {}).get(address)
            if fields is None:
                return 404, "text/plain", b"not in the table"
            body = "".join(f"<{name}>{fields.get(name, '')}</{name}>" for name in IP_FIELDS)
            return 200, "text/xml", f"<?xml version=\"1.0\"?><query><ip>{address}</ip><success>true</success>{body}</query>".encode()
    if host == "api.steampowered.com":
        if path == "/ISteamUser/GetPlayerSummaries/v0002/":
            players = [{"steamid": i, "personaname": data["players"][i]}
                       for i in query.get("steamids", [""])[0].split(",") if i in data.get("players", {})]
            return 200, "application/json", compact({"response": {"players": players}}).encode()
        if path == "/IPlayerService/GetOwnedGames/v0001/":
            games = data.get("games", {}).get(query.get("steamid", [""])[0])
            if games is None:
                return 200, "application/json", b'{"response":{}}'
            listed = [{"appid": g["appid"], "name": g["name"], "playtime_forever": g["playtime_forever"],
                       "img_icon_url": g["img_icon_url"]} for g in games]
            return 200, "application/json", compact({"response": {"game_count": len(listed), "games": listed}}).encode()
    if host == "media.steampowered.com" and re.fullmatch(r"/steamcommunity/public/images/apps/\d+/\w+\.jpg", path):
        return 200, "image/png", blank_png()
    if host == "updates.example":
        if path == "/appmanager/AMversionControl" and data.get("version"):
            return 200, "text/plain", data["version"].encode()
        if path == "/appmanager/AppManager.exe" and data.get("update_file"):
            with open(os.path.join(os.path.dirname(ARGS.data), data["update_file"]), "rb") as f:
                return 200, "application/octet-stream", f.read()
        return 503, "text/plain", b"unavailable"
    if host in ("ipwhois.app", "api.steampowered.com", "media.steampowered.com"):
        return 404, "text/plain", b"not found"
    return 502, "text/plain", b"unknown host"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        # A proxy gets absolute URLs; inside a CONNECT tunnel the host is in the Host header.
        url = urlsplit(self.path if "://" in self.path else "https://" + self.headers.get("Host", "") + self.path)
        status, kind, body = answer(url.hostname, url.path, parse_qs(url.query), self.client_address[0])
        self.send_response(status)
        self.send_header("Content-Type", kind + ("; charset=utf-8" if kind.startswith(("text", "application/json")) else ""))
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        if host != "updates.example" or not ARGS.cert:
            self.send_error(502)
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(ARGS.cert, ARGS.key)
        tunnel = context.wrap_socket(self.connection, server_side=True)
        Handler(tunnel, self.client_address, self.server)
        self.close_connection = True

    def log_message(self, format, *args):
        pass


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def handle_error(self, request, client_address):
        # Clients that drop a kept-alive connection are no error.
        if not isinstance(sys.exc_info()[1], ConnectionError):
            super().handle_error(request, client_address)


def main():
    global ARGS
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--data", required=True)
    parser.add_argument("--cert")
    parser.add_argument("--key")
    ARGS = parser.parse_args()
    socketserver.TCPServer.allow_reuse_address = True
    Server(("127.0.0.1", ARGS.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
