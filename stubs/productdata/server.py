#!/usr/bin/env python3
"""Stand-in for the product-data service behind PromasterApi.StaticDataManager.

Serves GET /products?account=NAME on 127.0.0.1: a JSON list of products in the shape of
src/PromasterApi/RawTypes/RawProduct.cs, built from the *.json data files beside this script
(one file a product: key, name and its tables of rows). Usage: server.py [port] (default 8765).
"""
import json, os, sys, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))


def products():
    result = []
    for name in sorted(os.listdir(HERE)):
        if name.endswith(".json"):
            with open(os.path.join(HERE, name), encoding="utf-8") as f:
                p = json.load(f)
            tables = ",".join(p["data"].keys())
            result.append({"id": str(uuid.uuid5(uuid.NAMESPACE_URL, p["key"])), "key": p["key"], "name": p["name"],
                           "retired": "false", "transaction_id": "1", "tables": tables, "all_tables": tables, "data": p["data"]})
    return result


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        account = parse_qs(url.query).get("account", [""])[0]
        if url.path != "/products" or not account:
            self.send_error(404)
            return
        body = json.dumps(products(), ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
