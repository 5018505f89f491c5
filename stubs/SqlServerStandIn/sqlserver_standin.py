#!/usr/bin/env python3
# Stand-in for Microsoft SQL Server: answers the TDS 7.4 protocol as spoken by Mono's
# System.Data.SqlClient (prelogin without encryption, login, SQL batches, sp_executesql RPCs,
# transaction manager begin/commit/rollback, attention) on 127.0.0.1:<port>. Data lives in a
# SQLite file; each T-SQL statement is translated by tsql.py and run there.
#   python3 sqlserver_standin.py --port 14333 --db /abs/path/data.db
import argparse
import os
import re
import socketserver
import sqlite3
import struct
import sys
from datetime import datetime
from decimal import Decimal

sys.dont_write_bytecode = True
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import tsql  # noqa: E402

PACKET = 4096
# Chinese_PRC_CI_AS: LCID 0x0804, case-insensitive, kana/width-insensitive; varchar code page 936.
COLLATION = struct.pack('<I', 0x0804 | (0x01 | 0x08 | 0x10) << 20) + b'\x00'
CODEPAGE = 'gbk'


class VStr(str):
    """A string read from a column declared as a character type."""


def _conv_dt(b):
    try:
        return tsql.to_dt(b.decode())
    except ValueError:
        return VStr(b.decode())


for _n in ('int', 'integer', 'bigint', 'smallint', 'tinyint', 'bit'):
    sqlite3.register_converter(_n, lambda b: int(float(b)) if b.strip(b'-').replace(b'.', b'').isdigit() else VStr(b.decode()))
for _n in ('decimal', 'numeric', 'money'):
    sqlite3.register_converter(_n, lambda b: Decimal(b.decode()) if re.match(rb'^-?\d+(\.\d*)?(e-?\d+)?$', b, re.I) else VStr(b.decode()))
for _n in ('datetime', 'date', 'smalldatetime', 'datetime2'):
    sqlite3.register_converter(_n, _conv_dt)
for _n in ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext'):
    sqlite3.register_converter(_n, lambda b: VStr(b.decode()))
sqlite3.register_adapter(Decimal, str)


def bvarchar(s):
    e = s.encode('utf-16-le')
    return bytes([len(s)]) + e


def usvarchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def token(tok, body):
    return bytes([tok]) + struct.pack('<H', len(body)) + body


def envchange(typ, new, old):
    return token(0xE3, bytes([typ]) + new + old)


def done(status, curcmd, count, tok=0xFD):
    return bytes([tok]) + struct.pack('<HHQ', status, curcmd, count)


def error(number, msg, cls=16, state=1):
    body = struct.pack('<iBB', number, state, cls) + usvarchar(msg) + bvarchar('STANDIN') + bvarchar('') + struct.pack('<i', 1)
    return token(0xAA, body)


class Reader(object):
    def __init__(self, data, pos=0):
        self.d, self.p = data, pos

    def take(self, n):
        b = self.d[self.p:self.p + n]
        self.p += n
        return b

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def bvarchar(self):
        return self.take(self.u8() * 2).decode('utf-16-le')

    def skip_all_headers(self):
        total = struct.unpack('<I', self.d[self.p:self.p + 4])[0]
        if total >= 4 and total <= len(self.d) - self.p:
            self.p += total


# ------------------------------------------------------------------ RPC parameter values
def read_param(r):
    name = r.bvarchar()
    r.u8()  # status flags
    typ = r.u8()
    fixed = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3E: 8, 0x3B: 4, 0x3D: 8, 0x3A: 4, 0x3C: 8, 0x7A: 4, 0x1F: 0}
    if typ in fixed:
        return name, fixed_value(typ, r.take(fixed[typ]))
    if typ in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24):     # INTN BITN FLTN MONEYN DATETIMN GUID
        r.u8()
        n = r.u8()
        if n == 0:
            return name, (None, None)
        real = {0x26: {1: 0x30, 2: 0x34, 4: 0x38, 8: 0x7F}, 0x68: {1: 0x32}, 0x6D: {4: 0x3B, 8: 0x3E},
                0x6E: {4: 0x7A, 8: 0x3C}, 0x6F: {4: 0x3A, 8: 0x3D}}.get(typ, {}).get(n)
        raw = r.take(n)
        if typ == 0x24:
            import uuid
            return name, (str(uuid.UUID(bytes_le=raw)), 'string')
        return name, fixed_value(real, raw)
    if typ in (0x6A, 0x6C):                             # DECIMALN NUMERICN
        r.u8()
        r.u8()
        scale = r.u8()
        n = r.u8()
        if n == 0:
            return name, (None, 'num')
        sign = r.u8()
        mag = int.from_bytes(r.take(n - 1), 'little')
        v = Decimal(mag).scaleb(-scale)
        return name, (v if sign else -v, 'num')
    if typ in (0x28, 0x29, 0x2A, 0x2B):                 # DATE TIME DATETIME2 DATETIMEOFFSET
        sc = 0 if typ == 0x28 else r.u8()
        n = r.u8()
        if n == 0:
            return name, (None, 'datetime')
        raw = r.take(n)
        return name, (new_date_value(typ, sc, raw), 'datetime')
    if typ in (0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD):    # (N)VARCHAR (N)CHAR VARBINARY BINARY
        maxlen = r.u16()
        if typ in (0xA7, 0xAF, 0xE7, 0xEF):
            r.take(5)
        if maxlen == 0xFFFF:
            raw = read_plp(r)
        else:
            n = r.u16()
            raw = None if n == 0xFFFF else r.take(n)
        return name, text_value(typ, raw)
    if typ in (0x23, 0x63, 0x22):                       # TEXT NTEXT IMAGE
        r.u32()
        if typ != 0x22:
            r.take(5)
        n = r.u32()
        raw = None if n == 0xFFFFFFFF else r.take(n)
        return name, text_value({0x23: 0xA7, 0x63: 0xE7, 0x22: 0xA5}[typ], raw)
    raise tsql.TSqlError(8016, 'The incoming RPC parameter type 0x%02X is not supported.' % typ)


def read_plp(r):
    total = struct.unpack('<Q', r.take(8))[0]
    if total == 0xFFFFFFFFFFFFFFFF:
        return None
    out = b''
    while True:
        n = r.u32()
        if n == 0:
            return out
        out += r.take(n)


def fixed_value(typ, raw):
    if typ in (0x30, 0x32):
        return raw[0], 'int'
    if typ == 0x34:
        return struct.unpack('<h', raw)[0], 'int'
    if typ == 0x38:
        return struct.unpack('<i', raw)[0], 'int'
    if typ == 0x7F:
        return struct.unpack('<q', raw)[0], 'int'
    if typ == 0x3E:
        return struct.unpack('<d', raw)[0], 'num'
    if typ == 0x3B:
        return struct.unpack('<f', raw)[0], 'num'
    if typ == 0x3D:
        days, ticks = struct.unpack('<iI', raw)
        return tsql.fmt(tsql.BASE + tsql.timedelta(days=days, milliseconds=round(ticks * 10 / 3))), 'datetime'
    if typ == 0x3A:
        days, mins = struct.unpack('<HH', raw)
        return tsql.fmt(tsql.BASE + tsql.timedelta(days=days, minutes=mins)), 'datetime'
    if typ == 0x3C:
        hi, lo = struct.unpack('<iI', raw)
        return Decimal((hi << 32) + lo).scaleb(-4), 'num'
    if typ == 0x7A:
        return Decimal(struct.unpack('<i', raw)[0]).scaleb(-4), 'num'
    return None, None


def new_date_value(typ, scale, raw):
    if typ == 0x28:
        return tsql.fmt(datetime(1, 1, 1) + tsql.timedelta(days=int.from_bytes(raw, 'little')))
    tlen = len(raw) - (3 if typ == 0x2A else 5 if typ == 0x2B else 0)
    t = int.from_bytes(raw[:tlen], 'little') / 10 ** scale
    if typ == 0x29:
        return str(tsql.timedelta(seconds=t))
    d = datetime(1, 1, 1) + tsql.timedelta(days=int.from_bytes(raw[tlen:tlen + 3], 'little'), seconds=t)
    return tsql.fmt(d)


def text_value(typ, raw):
    if raw is None:
        return None, ('string' if typ in (0xA7, 0xAF, 0xE7, 0xEF) else None)
    if typ in (0xE7, 0xEF):
        return raw.decode('utf-16-le'), 'string'
    if typ in (0xA7, 0xAF):
        return raw.decode(CODEPAGE, 'replace'), 'string'
    return bytes(raw), None


# ------------------------------------------------------------------ result sets
def col_kind(values):
    kind = None
    for v in values:
        if v is None:
            continue
        if isinstance(v, bool) or isinstance(v, int):
            k = 'int' if -2 ** 31 <= v < 2 ** 31 else 'bigint'
            kind = 'bigint' if kind == 'bigint' or k == 'bigint' else k
            continue
        if isinstance(v, float):
            return 'float'
        if isinstance(v, Decimal):
            return 'decimal'
        if isinstance(v, datetime):
            return 'datetime'
        if isinstance(v, bytes):
            return 'binary'
        if not isinstance(v, VStr) and tsql.NORM_RE.match(v):
            kind = kind or 'datetime'
            continue
        return 'nvarchar'
    return kind or 'nvarchar'


def encode_result(names, rows):
    cols = list(zip(*rows)) if rows else [[] for _ in names]
    kinds = [col_kind(c) for c in cols]
    scales = [max([-v.as_tuple().exponent for v in c if isinstance(v, Decimal)] + [0]) if k == 'decimal' else 0
              for c, k in zip(cols, kinds)]
    plp = [k == 'nvarchar' and any(v is not None and len(str(v)) > 4000 for v in c) for c, k in zip(cols, kinds)]
    meta = struct.pack('<H', len(names))
    for n, k, sc, big in zip(names, kinds, scales, plp):
        meta += struct.pack('<IH', 0, 0x0009)  # usertype, flags: nullable | updateable-unknown
        if k == 'int':
            meta += b'\x26\x04'
        elif k == 'bigint':
            meta += b'\x26\x08'
        elif k == 'float':
            meta += b'\x6D\x08'
        elif k == 'decimal':
            meta += bytes([0x6A, 17, 38, sc])
        elif k == 'datetime':
            meta += b'\x6F\x08'
        elif k == 'binary':
            meta += b'\xA5' + struct.pack('<H', 0xFFFF)
        else:
            meta += b'\xE7' + struct.pack('<H', 0xFFFF if big else 8000) + COLLATION
        meta += bvarchar(n or '')
    out = [b'\x81' + meta]
    for row in rows:
        b = [b'\xD1']
        for v, k, sc, big in zip(row, kinds, scales, plp):
            b.append(encode_value(v, k, sc, big))
        out.append(b''.join(b))
    return b''.join(out)


def encode_value(v, k, sc, big):
    if k in ('int', 'bigint', 'float', 'decimal', 'datetime'):
        if v is None:
            return b'\x00'
        if k == 'int':
            return b'\x04' + struct.pack('<i', int(v))
        if k == 'bigint':
            return b'\x08' + struct.pack('<q', int(v))
        if k == 'float':
            return b'\x08' + struct.pack('<d', float(v))
        if k == 'decimal':
            q = int((Decimal(v) * (Decimal(10) ** sc)).to_integral_value())
            return b'\x11' + bytes([1 if q >= 0 else 0]) + abs(q).to_bytes(16, 'little')
        d = v if isinstance(v, datetime) else tsql.to_dt(v)
        days = (d.date() - tsql.BASE.date()).days
        secs = d.hour * 3600 + d.minute * 60 + d.second + d.microsecond / 1e6
        return b'\x08' + struct.pack('<iI', days, int(round(secs * 300)))
    if k == 'binary' or big:
        if v is None:
            return b'\xff' * 8
        data = v if isinstance(v, bytes) else str(v).encode('utf-16-le')
        return struct.pack('<QI', len(data), len(data)) + data + b'\x00\x00\x00\x00'
    if v is None:
        return b'\xff\xff'
    data = str(v).encode('utf-16-le')
    return struct.pack('<H', len(data)) + data


# ------------------------------------------------------------------ session
ERRORS = [(r'no such table: (?:main\.)?(\S+)', 208, "Invalid object name '%s'."),
          (r'no such column: (\S+)', 207, "Invalid column name '%s'."),
          (r'(?:table|index) (\S+) already exists', 2714, "There is already an object named '%s' in the database."),
          (r'duplicate column name: (\S+)', 2705, "Column names in each table must be unique. Column name '%s' is specified more than once."),
          (r'UNIQUE constraint failed: (\S+)', 2627, "Violation of PRIMARY KEY or UNIQUE constraint on '%s'."),
          (r'binding parameter :p_(\w+)', 137, 'Must declare the scalar variable "@%s".'),
          (r'database is locked', 1222, 'Lock request time out period exceeded.')]


def sql_error(e):
    msg = str(e)
    for pat, num, text in ERRORS:
        m = re.search(pat, msg)
        if m:
            return num, text % m.groups() if m.groups() else text
    if 'user-defined function raised exception' in msg:
        return 241, 'Conversion failed when converting date and/or time from character string.'
    return 102 if 'syntax' in msg else 50000, msg


class Session(object):
    def __init__(self, dbpath):
        self.db = sqlite3.connect(dbpath, timeout=15, isolation_level=None,
                                  detect_types=sqlite3.PARSE_DECLTYPES, check_same_thread=False)
        tsql.register(self.db)
        self.coltypes = (None, None)
        self.tran = 0

    def column_types(self):
        """Column name -> type class over all tables, re-read whenever the schema changed."""
        version = self.db.execute('PRAGMA schema_version').fetchone()[0]
        if self.coltypes[0] != version:
            ct = {}
            for (t,) in self.db.execute("SELECT name FROM sqlite_master WHERE type IN ('table','view')").fetchall():
                for row in self.db.execute('SELECT name, type FROM pragma_table_info(?)', (t,)).fetchall():
                    ty = (row[1] or '').lower()
                    k = ('datetime' if ty.startswith(('datetime', 'date', 'smalldatetime')) else
                         'string' if any(x in ty for x in ('char', 'text')) else
                         'int' if 'int' in ty else 'num' if ty.startswith(('decimal', 'numeric', 'money', 'float', 'real')) else None)
                    if k and ct.get(row[0].lower()) != 'datetime':
                        ct[row[0].lower()] = k
            self.coltypes = (version, ct)
        return self.coltypes[1]

    def run_batch(self, text, params, rpc):
        """Runs a batch; returns the token stream (without the final DONE(PROC))."""
        out = []
        values = dict(('p_' + k.lstrip('@').lower(), v[0]) for k, v in params.items())
        ptypes = dict((k.lstrip('@').lower(), v[1]) for k, v in params.items())
        try:
            stmts = tsql.Translator(self.column_types(), ptypes).batch(text)
            self.run_list(stmts, values, out, rpc)
            return out, False
        except tsql.TSqlError as e:
            out.append(error(e.number, str(e)))
        except sqlite3.Error as e:
            out.append(error(*sql_error(e)))
        except (ValueError, OverflowError) as e:
            out.append(error(241 if 'date' in str(e) else 8115, str(e)))
        out.append(done(0x0002 | 0x0001, 0, 0, 0xFF if rpc else 0xFD))
        return out, True

    def run_list(self, stmts, values, out, rpc):
        for st in stmts:
            if st[0] == 'if':
                if self.db.execute('SELECT CASE WHEN %s THEN 1 ELSE 0 END' % st[1], values).fetchone()[0]:
                    self.run_list(st[2], values, out, rpc)
                continue
            if st[0] == 'tran':
                self.transaction({'BEGIN': 5, 'COMMIT': 7, 'ROLLBACK': 8}[st[1]], out)
                out[-1] = done(0x0001, 0, 0, 0xFF if rpc else 0xFD)
                continue
            sql, kind = st[1], st[2]
            cur = self.db.execute(sql, values)
            tok = 0xFF if rpc else 0xFD
            if cur.description is not None:
                rows = cur.fetchall()
                # an expression without an alias has no column name in SQL Server
                out.append(encode_result(['' if '(' in d[0] else d[0] for d in cur.description], rows))
                out.append(done(0x0010 | 0x0001, 0xC1, len(rows), tok))
            elif kind in ('insert', 'update', 'delete'):
                out.append(done(0x0010 | 0x0001, {'insert': 0xC3, 'update': 0xC5, 'delete': 0xC4}[kind], max(cur.rowcount, 0), tok))
            else:
                out.append(done(0x0001, 0xC6, 0, tok))

    def transaction(self, req, out):
        if req == 5:
            if self.tran == 0:
                self.db.execute('BEGIN')
            self.tran += 1
            out.append(envchange(8, b'\x08' + struct.pack('<Q', id(self) & 0xFFFFFFFF), b'\x00'))
        elif req in (7, 8):
            if self.tran == 0:
                raise tsql.TSqlError(3902, 'The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.')
            self.db.execute('COMMIT' if req == 7 else 'ROLLBACK')
            self.tran = 0
            out.append(envchange(9 if req == 7 else 10, b'\x00', b'\x08' + struct.pack('<Q', id(self) & 0xFFFFFFFF)))
        out.append(done(0, 0, 0))


class Handler(socketserver.BaseRequestHandler):
    def recv_message(self):
        data, typ, status = b'', None, 0
        while True:
            hdr = self.recv_exact(8)
            if hdr is None:
                return None, None, 0
            typ, st, length = hdr[0], hdr[1], struct.unpack('>H', hdr[2:4])[0]
            status |= st
            data += self.recv_exact(length - 8) or b''
            if st & 0x01:
                return typ, data, status

    def recv_exact(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def send(self, typ, payload):
        size = PACKET - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b'']
        for n, c in enumerate(chunks):
            last = n == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', typ, 1 if last else 0, len(c) + 8, 0, (n + 1) % 256, 0) + c)

    def handle(self):
        session = Session(self.server.dbpath)
        try:
            while True:
                typ, data, status = self.recv_message()
                if typ is None:
                    return
                if typ == 0x12:
                    self.send(4, self.prelogin())
                elif typ == 0x10:
                    self.send(4, self.login(data))
                elif typ in (0x01, 0x03, 0x0E):
                    if status & 0x08 and session.tran:   # RESETCONNECTION: drop a left-over transaction
                        session.db.execute('ROLLBACK')
                        session.tran = 0
                    self.send(4, self.request_(session, typ, data))
                elif typ == 0x06:
                    self.send(4, done(0x0020, 0, 0))
                else:
                    self.send(4, error(4002, 'Unsupported TDS packet type %d.' % typ, 20) + done(0x0002, 0, 0))
        except (ConnectionError, OSError):
            pass
        except Exception:
            import traceback
            traceback.print_exc()
        finally:
            session.db.close()

    def prelogin(self):
        opts = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        off = len(opts) * 5 + 1
        head, body = b'', b''
        for t, v in opts:
            head += struct.pack('>BHH', t, off + len(body), len(v))
            body += v
        return head + b'\xff' + body

    def login(self, data):
        r = Reader(data)
        r.p = 68
        off, n = r.u16(), r.u16()
        db = data[off:off + n * 2].decode('utf-16-le') or 'master'
        out = envchange(1, bvarchar(db), bvarchar('master'))
        out += envchange(7, b'\x05' + COLLATION, b'\x00')
        out += envchange(2, bvarchar('us_english'), bvarchar(''))
        prog = bvarchar('Microsoft SQL Server')
        out += token(0xAD, b'\x01' + bytes([0x74, 0, 0, 4]) + prog + bytes([15, 0, 0x07, 0xD0]))
        out += envchange(4, bvarchar(str(PACKET)), bvarchar(str(PACKET)))
        return out + done(0, 0, 0)

    def request_(self, session, typ, data):
        r = Reader(data)
        r.skip_all_headers()
        try:
            if typ == 0x01:
                toks, err = session.run_batch(r.d[r.p:].decode('utf-16-le'), {}, False)
                if not toks or toks[-1][0] != 0xFD:
                    toks.append(done(0, 0, 0))
                last = toks[-1]
                toks[-1] = last[:1] + struct.pack('<H', struct.unpack('<H', last[1:3])[0] & ~1) + last[3:]
                return b''.join(toks)
            if typ == 0x0E:
                out = []
                session.transaction(r.u16(), out)
                return b''.join(out)
            return self.rpc(session, r)
        except tsql.TSqlError as e:
            return error(e.number, str(e)) + done(0x0002, 0, 0)
        except sqlite3.Error as e:
            return error(*sql_error(e)) + done(0x0002, 0, 0)

    def rpc(self, session, r):
        n = r.u16()
        proc = r.u16() if n == 0xFFFF else r.take(n * 2).decode('utf-16-le')
        r.u16()
        params = []
        while r.p < len(r.d) and r.d[r.p] not in (0x80, 0xFF):
            params.append(read_param(r))
        if proc not in (10, 'sp_executesql'):
            raise tsql.TSqlError(2812, "Could not find stored procedure '%s'." % proc)
        stmt = params[0][1][0]
        named = dict(params[2:])
        toks, err = session.run_batch(stmt, named, True)
        return b''.join(toks) + b'\x79' + struct.pack('<i', 1 if err else 0) + done(0x0002 if err else 0, 0xE0, 0, 0xFE)


class Server(socketserver.ThreadingMixIn, socketserver.TCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    ap = argparse.ArgumentParser(description='SQL Server stand-in (TDS over SQLite)')
    ap.add_argument('--port', type=int, required=True)
    ap.add_argument('--db', required=True, help='SQLite file holding the data')
    a = ap.parse_args()
    c = sqlite3.connect(a.db)
    c.execute('PRAGMA journal_mode=WAL')
    c.close()
    srv = Server(('127.0.0.1', a.port), Handler)
    srv.dbpath = a.db
    print('SQL Server stand-in listening on 127.0.0.1:%d, data in %s' % (a.port, a.db), flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
