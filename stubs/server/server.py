#!/usr/bin/env python3
"""Stand-in for the web services the searches call: the GOM lyrics service (newlyrics.gomtv.com),
the Kyobo mobile search (m.kyobobook.com) and its image hosts, and the Coverholic search
(coverholic.com). It listens on 127.0.0.1 as an HTTP proxy, so that http_proxy points the code's
fixed addresses at it, and computes every answer from the query and catalog.json beside it.
Usage: server.py [port]   (default 8642)"""
import json, os, re, sys
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, unquote

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "catalog.json"), encoding="utf-8") as f:
    CATALOG = json.load(f)

def small_url(kind, cover):
    folder, ident = cover.split("/")
    return "http://image.kyobobook.com/mimages/newimages/%s/midi_%s/%s.gif" % (kind, folder, ident)

def large_url(kind, cover):
    return "http://image.kyobobook.co.kr/newimages/%s/large/%s.jpg" % (kind, cover)

def products():
    """Every album of the catalog once (MUC), then every book (KOR), with the words it is found by."""
    seen = set()
    for song in CATALOG["songs"]:
        if song["cover"] not in seen:
            seen.add(song["cover"])
            yield "MUC", "music", song["cover"], song["artist"], song["artist"] + " " + song["album"]
    for book in CATALOG["books"]:
        yield "KOR", "book", book["cover"], book["author"], book["author"] + " " + book["title"]

def matches(words, text):
    text = text.lower()
    return bool(words) and all(w in text for w in words)

def search_page(found):
    items = [{"productType": t, "imageUrl": small_url(kind, cover)} for t, kind, cover in found]
    return ("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\">\n<script type=\"text/javascript\">\n"
            "var searchBookListJSON = " + json.dumps({"items": items}, ensure_ascii=False) + "\n"
            "</script>\n</head><body></body></html>\n").encode("utf-8")

def find_song(query, by_tags):
    key = query.get("file_key", [""])[0]
    for song in CATALOG["songs"]:
        if key and song["file_key"] == key:
            return song
    if by_tags:
        title = query.get("title", [""])[0].strip().lower()
        artist = query.get("artist", [""])[0].strip().lower()
        for song in CATALOG["songs"]:
            if title and song["title"].lower() == title and song["artist"].lower() == artist:
                return song
    return None

def searchtag(query):
    song = find_song(query, True)
    if song is None:
        return '<?xml version="1.0" encoding="EUC-KR"?>\n<data cnt="0"></data>'
    attrs = (("title", song["title"]), ("artist", song["artist"]), ("album", song["album"]),
             ("genname", song["genre"]), ("image", large_url("music", song["cover"])),
             ("tracknum", str(song["track"])), ("saledate", str(song["year"])))
    item = " ".join('%s="%s"' % (k, escape(v)) for k, v in attrs)
    lyrics = escape("<br>".join(song["lyrics"]))
    return ('<?xml version="1.0" encoding="EUC-KR"?>\n<data cnt="1">\n<item %s><lyrics>%s</lyrics></item>\n</data>'
            % (item, lyrics))

def lyrics_cgi(query):
    song = find_song(query, False) if query.get("cmd", [""])[0] == "find_get_lyrics" else None
    lines = song["lyrics"] if song else []
    syncs = "".join('<sync start="%d">%s</sync>\n' % (i * 5000, escape(l)) for i, l in enumerate(lines))
    return "<lyric>\n<body>\n%s</body>\n</lyric>" % syncs

def cover_file(kind, cover):
    ident = cover.split("/")[1]
    known = [c for _, k, c, _, _ in products() if k == kind]
    if cover in known:
        with open(os.path.join(HERE, "covers", ident + ".png"), "rb") as f:
            return f.read()
    return None

def answer(host, path, query):
    """Returns (content type, body bytes), or None for 404."""
    if host == "newlyrics.gomtv.com" and path == "/xml/xml_searchtag.php":
        return "text/xml; charset=euc-kr", searchtag(query).encode("euc-kr")
    if host == "newlyrics.gomtv.com" and path == "/cgi-bin/lyrics.cgi":
        return "text/xml; charset=euc-kr", lyrics_cgi(query).encode("euc-kr")
    if host == "m.kyobobook.com" and path.startswith("/search/main/"):
        words = unquote(path[len("/search/main/"):]).lower().split()
        found = [(t, kind, cover) for t, kind, cover, _, text in products() if matches(words, text)]
        found.sort(key=lambda p: p[0] == "MUC")  # other types first: a client must pass over them
        return "text/html; charset=utf-8", search_page(found)
    if host == "coverholic.com" and path == "/" and query.get("opt") == ["artist"]:
        words = query.get("sch", [""])[0].lower().split()
        found = [(t, kind, cover) for t, kind, cover, artist, _ in products() if t == "MUC" and matches(words, artist)]
        return "text/html; charset=utf-8", search_page(found)
    m = re.fullmatch(r"/newimages/(\w+)/large/(\d+/\d+)\.jpg", path)
    if host == "image.kyobobook.co.kr" and m:
        image = cover_file(m.group(1), m.group(2))
        return ("image/png", image) if image else None
    m = re.fullmatch(r"/mimages/newimages/(\w+)/midi_(\d+)/(\d+)\.gif", path)
    if host == "image.kyobobook.com" and m:
        image = cover_file(m.group(1), m.group(2) + "/" + m.group(3))
        return ("image/png", image) if image else None
    return None

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        result = answer(host, url.path, parse_qs(url.query, keep_blank_values=True))
        if result is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", result[0])
        self.send_header("Content-Length", str(len(result[1])))
        self.end_headers()
        self.wfile.write(result[1])

if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("stand-in web services on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()
