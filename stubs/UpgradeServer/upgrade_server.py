#!/usr/bin/env python3
# Stand-in for the update server of 文件名精灵 (http://software.example/Upgrade.aspx, asked by src/Upgrade/Checking.cs).
# Answers UpgradeInfo JSON computed from the `version` the program sends against the latest version given on the command
# line, with Content-Type text/html (HtmlHelper ignores anything else). Listens on loopback only.
#   python3 upgrade_server.py LATEST [MINIMUM] [--port N]
# Upgrade is true when version < LATEST; Force is true when version < MINIMUM. The first line printed is the port.
# Point the program at it by mapping software.example to 127.0.0.1 in /etc/hosts (port 80), or through a proxy setting
# (http_proxy=http://127.0.0.1:N, which Mono's HttpWebRequest follows).
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

args = [a for a in sys.argv[1:]]
port = 80
if "--port" in args:
    i = args.index("--port")
    port = int(args[i + 1])
    del args[i:i + 2]
latest = args[0]
minimum = args[1] if len(args) > 1 else None


def parse(v):
    return tuple(int(p) for p in v.split("."))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        version = parse_qs(url.query).get("version", [""])[0]
        try:
            current = parse(version)
            upgrade = current < parse(latest)
            force = minimum is not None and current < parse(minimum)
            if force:
                prompt = "当前版本 %s 已停止使用，请下载新版本 %s。" % (version, latest)
            else:
                prompt = "发现新版本 %s（当前版本 %s），是否现在下载？" % (latest, version)
            info = {"Success": True, "Message": "", "Upgrade": upgrade, "Force": force,
                    "Url": "http://software.example/download/%s" % latest, "Prompt": prompt}
        except ValueError:
            info = {"Success": False, "Message": "版本号无效：%s" % version, "Upgrade": False, "Force": False,
                    "Url": "", "Prompt": ""}
        body = json.dumps(info, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *a):
        sys.stderr.write("upgrade_server: " + (fmt % a) + "\n")


server = HTTPServer(("127.0.0.1", port), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
