#!/usr/bin/env python3
# Stand-in for Facebook's Graph API (GET /me/events) and login dialog (GET /dialog/oauth) on
# 127.0.0.1:8081. facebook.json maps each access token to that user's events.
import json
import os
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "facebook.json")) as f:
    EVENTS = json.load(f)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {name: values[0] for name, values in parse_qs(url.query).items()}
        token = query.get("access_token")
        if url.path == "/dialog/oauth":
            # A plain sign-in stand-in: every login succeeds as the first user.
            self.send_response(302)
            self.send_header("Location", query["redirect_uri"] + "#access_token=" + next(iter(EVENTS)) + "&expires_in=0")
            body = {}
        elif url.path == "/me/events" and token in EVENTS:
            self.send_response(200)
            body = {"data": EVENTS[token]}
        else:
            self.send_response(400)
            body = {"error": {"type": "OAuthException", "message": "Invalid OAuth access token."}}
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(json.dumps(body).encode())


HTTPServer(("127.0.0.1", 8081), Handler).serve_forever()
