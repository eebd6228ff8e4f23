#!/usr/bin/env python3
"""Stand-in for the web hosts LyricGrabber reaches, none of which can be had here: the lyricWiki
SOAP service and pages (lyricwiki.org), SeekLyrics, DarkLyrics and the update server. An HTTP
proxy on 127.0.0.1:PORT that picks the site by the request's Host and answers from that site's
own store of made-up lyrics in stubs/sites/ (or the folder given after PORT), looked up anew on
each request.
Start: python3 stubs/lyricsites.py PORT, then run the program with http_proxy=http://127.0.0.1:PORT"""
import html
import os
import re
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree

STORE = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "sites")


def songs(site):
    """A store's songs in file order: (fields of the '## a | b' header, lines)."""
    found = []
    with open(os.path.join(STORE, site + ".txt"), encoding="utf-8") as f:
        for line in f.read().splitlines():
            if line.startswith("## "):
                found.append(([x.strip() for x in line[3:].split("|")], []))
            elif found:
                found[-1][1].append(line)
    return [(head, "\n".join(lines).strip("\n").split("\n")) for head, lines in found]


def same(a, b):
    return a.strip().lower() == b.strip().lower()


def find(site, artist, title):
    return next((lines for (a, t), lines in songs(site) if same(a, artist) and same(t, title)), None)


def br(lines):
    return "".join(html.escape(line, quote=False) + "<br />" for line in lines)


def wiki_name(artist, title):
    """The page name as LyricWikiFilter.formatName builds it."""
    return (artist.strip() + ":" + title.strip().replace(":", "_-")).replace(" ", "_")


def alnum(text):
    return re.sub("[^a-z0-9]", "", text.lower())


def soap(body):
    asked = {e.tag.split("}")[-1]: e.text or "" for e in ElementTree.fromstring(body).iter()}
    artist, title = asked.get("artist", ""), asked.get("song", "")
    lines = find("lyricwiki", artist, title)
    url = "http://lyricwiki.org/" + wiki_name(artist, title) if lines else ""
    fields = "".join('<%s xsi:type="xsd:string">%s</%s>' % (k, html.escape(v, quote=False), k) for k, v in
                     (("artist", artist), ("song", title), ("lyrics", "\n".join(lines) if lines else "Not found"), ("url", url)))
    return ('<?xml version="1.0" encoding="UTF-8"?><SOAP-ENV:Envelope'
            ' xmlns:SOAP-ENV="http://schemas.xmlsoap.org/soap/envelope/"'
            ' xmlns:SOAP-ENC="http://schemas.xmlsoap.org/soap/encoding/"'
            ' xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"'
            ' xmlns:tns="urn:LyricWiki" SOAP-ENV:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">'
            '<SOAP-ENV:Body><ns1:getSongResponse xmlns:ns1="urn:LyricWiki"><return xsi:type="tns:LyricsResult">'
            + fields + "</return></ns1:getSongResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>")


def lyricwiki(path):
    name = urllib.parse.unquote(path[1:]).lower()
    lines = next((lines for (a, t), lines in songs("lyricwiki") if wiki_name(a, t).lower() == name), None)
    return lines and '<html><body><div id="lyric">%s</div></body></html>' % br(lines)


def seeklyrics(path):
    m = re.fullmatch("/lyrics/([^/]+)/([^/]+)\\.html", urllib.parse.unquote(path))
    lines = m and next((lines for (a, t), lines in songs("seeklyrics")
                        if same(a.replace(" ", "-"), m[1]) and same(t.replace(" ", "-"), m[2])), None)
    return lines and '<html><body><div id="songlyrics">%s</div></body></html>' % br(lines)


def darklyrics(path, query):
    albums = {}
    for (artist, album, title), lines in songs("darklyrics"):
        albums.setdefault((alnum(artist), alnum(album)), []).append((artist, title, lines))
    if path == "/search":
        q = urllib.parse.parse_qs(query).get("q", [""])[0]
        return "<html><body>%s</body></html>" % "".join(
            '<a href="lyrics/%s/%s.html#%d">%s - %s</a><br />' % (a, b, n, html.escape(artist), html.escape(title))
            for (a, b), album in albums.items() for n, (artist, title, lines) in enumerate(album, 1)
            if same(artist + " " + title, q))
    m = re.fullmatch("/lyrics/([a-z0-9]+)/([a-z0-9]+)\\.html", path)
    album = m and albums.get((m[1], m[2]))
    return album and "<html><body>%s<div class=\"thanks\">Thanks</div></body></html>" % "".join(
        '<h3><a name="%d">%d. %s</a></h3><br />%s' % (n, n, html.escape(title), br(lines))
        for n, (artist, title, lines) in enumerate(album, 1))


def updates(path):
    if path == "/curver.txt":
        with open(os.path.join(STORE, "curver.txt"), encoding="utf-8") as f:
            return f.read()


class Proxy(BaseHTTPRequestHandler):
    def answer(self, body, kind="text/html"):
        data = (body or "Not found").encode("utf-8")
        head = "HTTP/1.0 %s\r\nContent-Type: %s; charset=utf-8\r\nContent-Length: %d\r\nConnection: close\r\n\r\n" % (
            "200 OK" if body else "404 Not Found", kind, len(data))
        self.wfile.write(head.encode("ascii") + data)          # one write an answer

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0]
        if host == "lyricwiki.org":
            self.answer(lyricwiki(url.path))
        elif host == "www.seeklyrics.com":
            self.answer(seeklyrics(url.path))
        elif host == "www.darklyrics.com":
            self.answer(darklyrics(url.path, url.query))
        elif host == "lyrics.updates.example":
            self.answer(updates(url.path), "text/plain")
        else:
            self.answer(None)

    def do_POST(self):
        url = urllib.parse.urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if url.hostname == "lyricwiki.org" and url.path == "/server.php":
            self.answer(soap(body), "text/xml")
        else:
            self.answer(None)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Proxy).serve_forever()
