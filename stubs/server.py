#!/usr/bin/env python3
"""替身服务器 (stand-in server) for priridex; not the real servers.

Plays, on 127.0.0.1 only, the three servers the client talks to:
- the "storm" data API (Vars.tableUrl / tableOutUrl) over an in-memory SQLite database loaded from storm.sql;
- a plain stand-in for the sign-in service (Vars.userUrl): any non-empty user name and password signs in;
- the web sites of the rows' source links: GET /files/<name> serves stubs/files/<name>.
Start: python3 stubs/server.py [port]   (8090 by default; a second one on 8091 plays tableOutUrl)
"""
import gzip
import json
import mimetypes
import os
import re
import sqlite3
import sys
import threading
import time
import uuid
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
FILES = os.path.join(HERE, 'files')
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8090

db = sqlite3.connect(':memory:', check_same_thread=False)
with open(os.path.join(HERE, 'storm.sql'), encoding='utf-8') as f:
    db.executescript(f.read().replace('127.0.0.1:8090', '127.0.0.1:%d' % PORT))
lock = threading.Lock()


def name(n):
    return '"' + str(n).replace('"', '""') + '"'


def tables():
    return [r[0] for r in db.execute("select name from sqlite_master where type='table' order by name")]


def where(q):
    """The WHERE that FiltData.GetSelectStr built, MySQL's -> turned into SQLite's ->>."""
    w = q.get('where', [''])[0].strip()
    if w[:5].lower() == 'where':
        w = w[5:]
    return re.sub(r'->(?!>)', '->>', w).strip() or '1=1'


def rows(sql, args=()):
    cur = db.execute(sql, args)
    cols = [c[0] for c in cur.description]
    return [dict(zip(cols, r)) for r in cur.fetchall()]


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def log_message(self, *args):
        pass

    def send(self, code, body, ctype='application/json; charset=utf-8', headers=()):
        if not isinstance(body, bytes):
            body = (body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)).encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        for k, v in headers:
            self.send_header(k, v)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def fail(self, code, error, exc, path):
        self.send(code, {'timestamp': int(time.time() * 1000), 'status': code, 'error': error,
                         'exception': type(exc).__name__, 'message': str(exc), 'path': path})

    def do_GET(self):
        u = urlsplit(self.path)
        q = parse_qs(u.query, keep_blank_values=True)
        if u.path.startswith('/files/'):
            return self.file(unquote(u.path[len('/files/'):]))
        if u.path == '/storm/text':
            return self.send(200, 'yes', 'text/plain; charset=utf-8')
        try:
            with lock:
                if u.path == '/m/storm/all':
                    return self.send(200, [{'table_name': t, 'table_rows': db.execute('select count(*) from ' + name(t)).fetchone()[0]}
                                           for t in tables()])
                t = name(q.get('table', [''])[0])
                if u.path == '/storm/where':
                    page = max(int(q.get('page', ['1'])[0] or 1), 1)
                    size = int(q.get('size', ['500'])[0] or 500)
                    sort = q.get('sort', ['id'])[0] or 'id'
                    desc = q.get('dir', ['asc'])[0].lower() == 'desc'
                    total = db.execute('select count(*) from %s where %s' % (t, where(q))).fetchone()[0]
                    found = rows('select * from %s where %s order by %s %s limit ? offset ?'
                                 % (t, where(q), name(sort), 'desc' if desc else 'asc'), (size, (page - 1) * size))
                    return self.send(200, {'total': total, 'list': found, 'page': page, 'size': size,
                                           'sort': sort, 'dir': 'desc' if desc else 'asc', 'message': None})
                if u.path == '/storm/where/source':
                    return self.send(200, rows('select id, source_json, process_json, db_json from %s where %s order by id'
                                               % (t, where(q))))
                if u.path == '/storm/search/gather1':
                    def distinct(sql):
                        return [r[0] for r in db.execute(sql % t) if r[0] is not None]
                    return self.send(200, {
                        'titleList': distinct('select distinct title from %s order by 1'),
                        'refDomainList': distinct("select distinct source_json->>'$.ref_domain' from %s order by 1"),
                        'dbNameList': distinct("select distinct j.value->>'$.db_name' from %s, json_each(db_json) j order by 1")})
        except (sqlite3.Error, ValueError) as e:
            return self.fail(500, 'Internal Server Error', e, u.path)
        self.send(404, {'message': 'not found'})

    def do_POST(self):
        u = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        try:
            d = json.loads(body.decode('utf-8') or '{}')
        except ValueError as e:
            return self.fail(400, 'Bad Request', e, u.path)
        if u.path == '/user/login':
            user, password = d.get('username') or '', d.get('password') or ''
            if not user or not password:
                return self.send(200, {'success': False, 'message': '用户名或密码错误'})
            return self.send(200, {'success': True, 'user_id': str(uuid.uuid5(uuid.NAMESPACE_OID, user)), 'nickname': user,
                                   'shortName': user, 'token': uuid.uuid4().hex, 'message': '登录成功'})
        if u.path == '/storm/update':
            try:
                with lock, db:
                    field = name(d['field'])
                    val = d['val']
                    if isinstance(val, str) and val.isdigit():
                        val = int(val)  # the client sends dl_status as "2", "4", "8"; its rows keep numbers
                    missing = []
                    for i in d['ids']:
                        cur = db.execute('update %s set %s = json_set(coalesce(%s, \'{}\'), ?, ?) where id = ?'
                                         % (name(d['table']), field, field), ('$.' + d['subField'], val, i))
                        if cur.rowcount == 0:
                            missing.append({'id': i, 'message': 'id %s 不存在' % i})
                return self.send(200, missing)
            except (sqlite3.Error, KeyError, TypeError) as e:
                return self.fail(500, 'Internal Server Error', e, u.path)
        self.send(404, {'message': 'not found'})

    def file(self, rel):
        path = os.path.realpath(os.path.join(FILES, rel))
        if not path.startswith(FILES + os.sep) or not os.path.isfile(path):
            return self.send(404, 'not found', 'text/plain')
        with open(path, 'rb') as f:
            data = f.read()
        ctype = 'application/pdf' if path.endswith('.pdf') else mimetypes.guess_type(path)[0] or 'application/octet-stream'
        top = rel.split('/')[0]
        accept = self.headers.get('Accept-Encoding', '')
        if top == 'chunked':
            self.send_response(200)
            self.send_header('Content-Type', ctype)
            self.send_header('Transfer-Encoding', 'chunked')
            self.end_headers()
            for k in range(0, len(data), 256):
                self.wfile.write(b'%x\r\n%s\r\n' % (len(data[k:k + 256]), data[k:k + 256]))
            return self.wfile.write(b'0\r\n\r\n')
        if top == 'gzip' and 'gzip' in accept:
            return self.send(200, gzip.compress(data), ctype, [('Content-Encoding', 'gzip')])
        if top == 'deflate' and 'deflate' in accept:
            c = zlib.compressobj(9, zlib.DEFLATED, -15)
            return self.send(200, c.compress(data) + c.flush(), ctype, [('Content-Encoding', 'deflate')])
        m = re.match(r'bytes=(\d*)-(\d*)$', self.headers.get('Range', ''))
        if m and (m.group(1) or m.group(2)):
            if m.group(1):
                start, end = int(m.group(1)), min(int(m.group(2) or len(data) - 1), len(data) - 1)
            else:
                start, end = max(len(data) - int(m.group(2)), 0), len(data) - 1
            if start > end:
                return self.send(416, b'', ctype, [('Content-Range', 'bytes */%d' % len(data))])
            return self.send(206, data[start:end + 1], ctype, [('Content-Range', 'bytes %d-%d/%d' % (start, end, len(data)))])
        self.send(200, data, ctype, [('Accept-Ranges', 'bytes')])


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def handle_error(self, request, client_address):
        if not isinstance(sys.exc_info()[1], ConnectionError):
            super().handle_error(request, client_address)


if __name__ == '__main__':
    print('priridex stand-in server on http://127.0.0.1:%d' % PORT, flush=True)
    Server(('127.0.0.1', PORT), Handler).serve_forever()
