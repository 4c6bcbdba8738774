#!/usr/bin/env python3
"""Plain stand-in for the sign-in service, which is not rebuilt here.

Listens on 127.0.0.1 (port from the first argument, default 8307). POST /login/pwd with the
form fields clientId, username and password answers the JSON that migrater's GdUser reads,
checking the pair against users.txt beside this file (user, password, userId, nickname; one
tab-separated line each).
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

USERS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "users.txt")


def find_user(username, password):
    with open(USERS, encoding="utf-8") as f:
        for line in f:
            cols = line.rstrip("\n").split("\t")
            if len(cols) >= 4 and cols[0] == username and cols[1] == password:
                return cols
    return None


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/login/pwd":
            self.send_error(404)
            return
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(self.rfile.read(length).decode("utf-8"))
        user = find_user(form.get("username", [""])[0], form.get("password", [""])[0])
        if user:
            body = {"success": True, "message": "", "userId": user[2], "nickname": user[3],
                    "shortName": user[0], "oid": "", "role": 0, "roken": "", "icon": ""}
        else:
            body = {"success": False, "message": "用户名或密码错误"}
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8307
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
