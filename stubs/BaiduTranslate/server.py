#!/usr/bin/env python3
"""Stand-in for Baidu's general text translation API (https://fanyi-api.baidu.com/api/trans/vip/translate) on loopback.

Usage: server.py PORT APPID SECRETKEY WORDLIST   (PORT 0 picks a free port; the port is printed on the first line)
WORDLIST: UTF-8 lines "source<TAB>translation". Each line of q is translated by longest match against the list; translated
words are joined by spaces, anything else is kept. Checks appid and sign = md5(appid + q + salt + key) like the real service
and answers its JSON (trans_result[].src/dst, or error_code/error_msg). GET and POST (form-encoded) are accepted.
"""
import hashlib
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

port, appid, key, wordlist = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
words = dict(line.rstrip("\n").split("\t", 1) for line in open(wordlist, encoding="utf-8") if "\t" in line)
longest_first = sorted(words, key=len, reverse=True)


def translate(text):
    out, plain, i = [], "", 0
    while i < len(text):
        hit = next((w for w in longest_first if text.startswith(w, i)), None)
        if hit is None:
            plain += text[i]
            i += 1
            continue
        if plain.strip():
            out.append(plain.strip())
        plain = ""
        out.append(words[hit])
        i += len(hit)
    if plain.strip():
        out.append(plain.strip())
    return " ".join(out)


def answer(p):
    if not all(p.get(k) for k in ("q", "from", "to", "appid", "salt", "sign")):
        return {"error_code": "54000", "error_msg": "PARAM_FROM_TO_OR_Q_EMPTY"}
    if p["appid"] != appid:
        return {"error_code": "52003", "error_msg": "UNAUTHORIZED USER"}
    if hashlib.md5((appid + p["q"] + p["salt"] + key).encode("utf-8")).hexdigest() != p["sign"].lower():
        return {"error_code": "54001", "error_msg": "Invalid Sign"}
    lines = p["q"].split("\n")
    return {"from": p["from"], "to": p["to"], "trans_result": [{"src": s, "dst": translate(s)} for s in lines]}


class Handler(BaseHTTPRequestHandler):
    def reply(self, query):
        p = {k: v[0] for k, v in parse_qs(query, keep_blank_values=True).items()}
        body = json.dumps(answer(p), ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json;charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.reply(urlparse(self.path).query)

    def do_POST(self):
        self.reply(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", port), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
