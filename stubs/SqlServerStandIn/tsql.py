# Stand-in for Microsoft SQL Server's T-SQL language (used by sqlserver_standin.py): translates
# the T-SQL the project sends into SQLite statements and supplies the SQL Server functions
# (GETDATE, DATEADD, DATEDIFF, DATEPART, CONVERT, implicit string->datetime conversion) as
# SQLite functions. Only the constructs the project's SQL uses.
import re
from datetime import datetime, timedelta

BASE = datetime(1900, 1, 1)
DT_RE = re.compile(r'^\s*(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T](\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?\s*$')
NORM_RE = re.compile(r'^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$')


class TSqlError(Exception):
    def __init__(self, number, message):
        Exception.__init__(self, message)
        self.number = number


# ---------------------------------------------------------------- date/time functions
def fmt(d):
    return d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)


def to_dt(v):
    if v is None or isinstance(v, datetime):
        return v
    if isinstance(v, (int, float)):
        return BASE + timedelta(days=v)
    s = str(v)
    m = DT_RE.match(s)
    if m is None and re.match(r'^\s*\d{8}\s*$', s):
        m = DT_RE.match(s.strip()[:4] + '-' + s.strip()[4:6] + '-' + s.strip()[6:])
    if m is None:
        raise ValueError('Conversion failed when converting date and/or time from character string.')
    y, mo, d, h, mi, se, fr = m.groups()
    us = int((fr or '0').ljust(6, '0')[:6])
    return datetime(int(y), int(mo), int(d), int(h or 0), int(mi or 0), int(se or 0), us)


def f_dt(v):
    d = to_dt(v)
    return None if d is None else fmt(d)


def f_getdate():
    return fmt(datetime.now())


PARTS = {'yy': 'year', 'yyyy': 'year', 'year': 'year', 'qq': 'quarter', 'q': 'quarter', 'quarter': 'quarter',
         'mm': 'month', 'm': 'month', 'month': 'month', 'dy': 'dayofyear', 'y': 'dayofyear', 'dayofyear': 'dayofyear',
         'dd': 'day', 'd': 'day', 'day': 'day', 'wk': 'week', 'ww': 'week', 'week': 'week',
         'dw': 'weekday', 'w': 'weekday', 'weekday': 'weekday', 'hh': 'hour', 'hour': 'hour',
         'mi': 'minute', 'n': 'minute', 'minute': 'minute', 'ss': 'second', 's': 'second', 'second': 'second',
         'ms': 'millisecond', 'millisecond': 'millisecond'}


def part(p):
    try:
        return PARTS[p.lower()]
    except KeyError:
        raise ValueError("'%s' is not a recognized datepart option." % p)


def add_months(d, n):
    y, m = divmod(d.month - 1 + n, 12)
    y += d.year
    last = [31, 29 if (y % 4 == 0 and (y % 100 != 0 or y % 400 == 0)) else 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31][m]
    return d.replace(year=y, month=m + 1, day=min(d.day, last))


def f_dateadd(p, n, v):
    d = to_dt(v)
    if d is None or n is None:
        return None
    p, n = part(p), int(n)
    if p == 'year':
        d = add_months(d, 12 * n)
    elif p == 'quarter':
        d = add_months(d, 3 * n)
    elif p == 'month':
        d = add_months(d, n)
    else:
        d = d + timedelta(**{'dayofyear': {'days': n}, 'day': {'days': n}, 'weekday': {'days': n}, 'week': {'weeks': n},
                             'hour': {'hours': n}, 'minute': {'minutes': n}, 'second': {'seconds': n},
                             'millisecond': {'milliseconds': n}}[p])
    return fmt(d)


def _ticks(d, unit):
    return int((d - BASE).total_seconds() * 1000 // unit)


def f_datediff(p, a, b):
    a, b = to_dt(a), to_dt(b)
    if a is None or b is None:
        return None
    p = part(p)
    if p == 'year':
        return b.year - a.year
    if p == 'quarter':
        return (b.year - a.year) * 4 + (b.month - 1) // 3 - (a.month - 1) // 3
    if p == 'month':
        return (b.year - a.year) * 12 + b.month - a.month
    da, db = (a.date() - BASE.date()).days, (b.date() - BASE.date()).days
    if p in ('day', 'dayofyear', 'weekday'):
        return db - da
    if p == 'week':  # week boundaries are Sundays; 1900-01-01 was a Monday
        return (db + 1) // 7 - (da + 1) // 7
    return _ticks(b, {'hour': 3600000, 'minute': 60000, 'second': 1000, 'millisecond': 1}[p]) - \
        _ticks(a, {'hour': 3600000, 'minute': 60000, 'second': 1000, 'millisecond': 1}[p])


DATEFIRST = 7


def f_datepart(p, v):
    d = to_dt(v)
    if d is None:
        return None
    p = part(p)
    if p == 'weekday':
        return (d.isoweekday() - DATEFIRST) % 7 + 1
    if p == 'week':
        jan1 = (datetime(d.year, 1, 1).isoweekday() - DATEFIRST) % 7 + 1
        return (d.timetuple().tm_yday + jan1 - 2) // 7 + 1
    if p == 'dayofyear':
        return d.timetuple().tm_yday
    if p == 'quarter':
        return (d.month - 1) // 3 + 1
    if p == 'millisecond':
        return d.microsecond // 1000
    return getattr(d, p)


MONTHS = ['Jan', 'Feb', 'Mar', 'Apr', 'May', 'Jun', 'Jul', 'Aug', 'Sep', 'Oct', 'Nov', 'Dec']


def f_convert(v, length, style, isdate):
    if v is None:
        return None
    if isdate:
        d = to_dt(v)
        style = int(style or 0)
        if style in (20, 120):
            s = d.strftime('%Y-%m-%d %H:%M:%S')
        elif style in (21, 121):
            s = fmt(d)
        elif style == 23:
            s = d.strftime('%Y-%m-%d')
        elif style == 111:
            s = d.strftime('%Y/%m/%d')
        elif style == 112:
            s = d.strftime('%Y%m%d')
        else:
            h = d.hour % 12 or 12
            s = '%s %2d %d %2d:%02d%s' % (MONTHS[d.month - 1], d.day, d.year, h, d.minute, 'AM' if d.hour < 12 else 'PM')
    elif isinstance(v, float) and v == int(v):
        s = str(int(v))
    else:
        s = str(v)
    if length is not None and length > 0 and len(s) > length:
        if not isdate and isinstance(v, (int, float)):
            raise ValueError('Arithmetic overflow error converting expression to data type varchar.')
        s = s[:length]
    return s


def register(conn):
    conn.create_function('tsql_dt', 1, f_dt)
    conn.create_function('tsql_getdate', 0, f_getdate)
    conn.create_function('tsql_dateadd', 3, f_dateadd)
    conn.create_function('tsql_datediff', 3, f_datediff)
    conn.create_function('tsql_datepart', 2, f_datepart)
    conn.create_function('tsql_convert', 4, f_convert)


# ---------------------------------------------------------------- tokens
TOKEN_RE = re.compile(r"""
   (?P<ws>\s+|--[^\n]*|/\*.*?\*/)
 | (?P<str>[Nn]?'(?:[^']|'')*')
 | (?P<num>\d+\.\d*|\.\d+|\d+)
 | (?P<var>@@?[\w#$]+)
 | (?P<id>\[[^\]]+\]|"[^"]+"|[^\W\d][\w$#]*|\#[\w$#]+)
 | (?P<op><=|>=|<>|!=|!<|!>|\|\||[(),;.*+\-/%=<>&|^~])
""", re.X | re.S)


class Tok(object):
    __slots__ = ('kind', 'val')

    def __init__(self, kind, val):
        self.kind, self.val = kind, val

    @property
    def up(self):
        return self.val.upper() if self.kind == 'id' else None

    def __repr__(self):
        return '%s:%s' % (self.kind, self.val)


def tokenize(text):
    pos, out = 0, []
    while pos < len(text):
        m = TOKEN_RE.match(text, pos)
        if m is None:
            raise TSqlError(102, "Incorrect syntax near '%s'." % text[pos:pos + 20])
        pos = m.end()
        kind = m.lastgroup
        val = m.group(kind)
        if kind == 'ws':
            continue
        if kind == 'str':
            val = val[val.index("'") + 1:-1].replace("''", "'")
        if kind == 'id' and val[0] in '["':
            val = val[1:-1]
        out.append(Tok(kind, val))
    return nest(out, 0)[0]


def nest(toks, i):
    """Turns '(' ... ')' into nested lists."""
    items = []
    while i < len(toks):
        t = toks[i]
        if t.kind == 'op' and t.val == '(':
            sub, i = nest(toks, i + 1)
            items.append(sub)
            continue
        if t.kind == 'op' and t.val == ')':
            return items, i + 1
        items.append(t)
        i += 1
    return items, i


def is_kw(item, *words):
    return isinstance(item, Tok) and item.kind == 'id' and item.val.upper() in words


def is_op(item, *ops):
    return isinstance(item, Tok) and item.kind == 'op' and item.val in ops


KEYWORDS = set('''SELECT FROM WHERE GROUP ORDER BY HAVING AS ON JOIN INNER LEFT RIGHT OUTER CROSS FULL UNION ALL
DISTINCT INSERT INTO VALUES UPDATE SET DELETE CREATE ALTER DROP TABLE VIEW INDEX ADD COLUMN IF BEGIN END TOP ASC
DESC AND OR IS IN LIKE BETWEEN WHEN THEN ELSE OVER PRIMARY KEY DEFAULT CONSTRAINT REFERENCES WITH TRAN
TRANSACTION COMMIT ROLLBACK EXEC EXECUTE DECLARE PRINT GO RETURN LIMIT OFFSET PARTITION ESCAPE COLLATE'''.split())

STRING_TYPES = ('CHAR', 'VARCHAR', 'NCHAR', 'NVARCHAR', 'TEXT', 'NTEXT')


def sqlstr(s):
    return "'" + s.replace("'", "''") + "'"


# ---------------------------------------------------------------- translator
class Translator(object):
    """One batch: T-SQL text -> list of statements.

    A statement is ('sql', sqlite_text, kind) or ('if', condition_sql, [statements]) or ('tran', 'BEGIN'|...)."""

    def __init__(self, coltypes, paramtypes):
        self.coltypes = coltypes      # lower column name -> 'datetime'|'string'|'int'|'num'
        self.paramtypes = paramtypes  # lower parameter name (no @) -> type

    # statements ----------------------------------------------------------
    def batch(self, text):
        items = tokenize(text)
        out, i = [], 0
        while i < len(items):
            st, i = self.statement(items, i)
            if st is not None:
                out.append(st)
        return out

    def statement(self, items, i):
        while i < len(items) and is_op(items[i], ';'):
            i += 1
        if i >= len(items):
            return None, i
        first = items[i]
        if is_kw(first, 'IF'):
            cond, ct, j = self.expr(items, i + 1, 0)
            if cond is None:
                raise TSqlError(102, "Incorrect syntax near 'IF'.")
            body, j = self.statement(items, j)
            return ('if', cond, [body] if body else []), j
        if is_kw(first, 'BEGIN') and not (i + 1 < len(items) and is_kw(items[i + 1], 'TRAN', 'TRANSACTION')):
            body, j = [], i + 1
            while j < len(items) and not is_kw(items[j], 'END'):
                st, j = self.statement(items, j)
                if st is not None:
                    body.append(st)
            return ('if', '1', body), j + 1
        j = i
        while j < len(items) and not is_op(items[j], ';') and not is_kw(items[j], 'END'):
            j += 1
        return self.simple(items[i:j]), j

    def simple(self, items):
        w = items[0].up if isinstance(items[0], Tok) else None
        w2 = items[1].up if len(items) > 1 and isinstance(items[1], Tok) else None
        if w in ('BEGIN', 'COMMIT', 'ROLLBACK'):
            return ('tran', w)
        if w == 'SET' or w == 'PRINT' or w == 'GO':
            return None
        if w in ('EXEC', 'EXECUTE') and isinstance(items[1], list) and items[1] and items[1][0].kind == 'str':
            return ('if', '1', self.batch(items[1][0].val))
        if w == 'CREATE' and w2 == 'TABLE':
            return ('sql', self.create_table(items), 'ddl')
        if w == 'ALTER' and w2 == 'TABLE':
            return ('sql', self.alter_table(items), 'ddl')
        kind = {'SELECT': 'select', 'INSERT': 'insert', 'UPDATE': 'update', 'DELETE': 'delete'}.get(w, 'ddl')
        return ('sql', self.emit(items), kind)

    # generic emitter -----------------------------------------------------
    def emit(self, items, plain=False):
        out, i = [], 0
        while i < len(items):
            it = items[i]
            if is_kw(it, 'SELECT') and not plain:
                out.append(self.select(items[i:]))
                break
            if isinstance(it, Tok) and it.kind == 'id' and it.up in KEYWORDS and it.up != 'NOT':
                out.append(it.up)
                i += 1
                continue
            sql, _, j = self.expr(items, i, 0)
            if sql is None:
                out.append(self.group(it) if isinstance(it, list) else it.val)
                i += 1
            else:
                out.append(sql)
                i = j
        return ' '.join(out)

    def select(self, items):
        """SELECT [DISTINCT] [TOP n] ... -> ... LIMIT n"""
        rest, limit, i = [items[0]], None, 1
        if i < len(items) and is_kw(items[i], 'DISTINCT', 'ALL'):
            rest.append(items[i])
            i += 1
        if i < len(items) and is_kw(items[i], 'TOP'):
            n = items[i + 1]
            limit = self.emit(n) if isinstance(n, list) else n.val
            i += 2
        body = [self.emit(items[i:], True)]
        return ' '.join([r.up for r in rest] + body + (['LIMIT ' + limit] if limit else []))

    def group(self, g):
        if g and is_kw(g[0], 'SELECT'):
            return '(' + self.select(g) + ')'
        return '(' + self.emit(g) + ')'

    # expressions ---------------------------------------------------------
    PREC = {'OR': 1, 'AND': 2, '=': 4, '<>': 4, '!=': 4, '<': 4, '>': 4, '<=': 4, '>=': 4, '!<': 4, '!>': 4,
            'IS': 4, 'IN': 4, 'LIKE': 4, 'BETWEEN': 4, 'NOT': 4, '+': 5, '-': 5, '||': 5, '&': 5, '|': 5, '^': 5,
            '*': 6, '/': 6, '%': 6}

    def expr(self, items, i, minprec):
        """Returns (sql, type, next) or (None, None, i) when no expression starts at i."""
        if i >= len(items):
            return None, None, i
        it = items[i]
        if is_kw(it, 'NOT'):
            s, t, j = self.expr(items, i + 1, 3)
            left, lt, i = 'NOT ' + s, 'int', j
        elif is_op(it, '-', '+', '~'):
            s, t, j = self.expr(items, i + 1, 7)
            if s is None:
                return None, None, i
            left, lt, i = it.val + s, t, j
        elif is_kw(it, 'EXISTS'):
            left, lt, i = 'EXISTS ' + self.group(items[i + 1]), 'int', i + 2
        else:
            left, lt, i = self.primary(items, i)
            if left is None:
                return None, None, i
        while i < len(items):
            it = items[i]
            if not isinstance(it, Tok):
                break
            op = it.up if it.kind == 'id' else (it.val if it.kind == 'op' else None)
            if op not in self.PREC:
                break
            prec = self.PREC[op]
            if prec <= minprec:
                break
            if op == 'IS':
                neg = is_kw(items[i + 1], 'NOT')
                j = i + 2 if neg else i + 1
                left, lt, i = left + (' IS NOT NULL' if neg else ' IS NULL'), 'int', j + 1
                continue
            neg = ''
            if op == 'NOT':
                if i + 1 >= len(items) or not is_kw(items[i + 1], 'IN', 'LIKE', 'BETWEEN'):
                    break
                neg, i = 'NOT ', i + 1
                op = items[i].up
            if op == 'IN':
                left, lt, i = left + ' ' + neg + 'IN ' + self.group(items[i + 1]), 'int', i + 2
                continue
            if op == 'BETWEEN':
                a, at, j = self.expr(items, i + 1, 4)
                b, bt, j = self.expr(items, j + 1, 4)
                if lt == 'datetime':
                    a, b = self.as_dt(a, at), self.as_dt(b, bt)
                left, lt, i = '%s %sBETWEEN %s AND %s' % (left, neg, a, b), 'int', j
                continue
            right, rt, j = self.expr(items, i + 1, prec)
            if right is None:
                raise TSqlError(102, "Incorrect syntax near '%s'." % it.val)
            i = j
            if op in ('+', '-') and (lt == 'datetime' or rt == 'datetime'):
                d, n = (left, right) if lt == 'datetime' else (right, left)
                left, lt = "tsql_dateadd('dd', %s(%s), %s)" % ('-' if op == '-' else '', n, d), 'datetime'
            elif op == '+' and 'string' in (lt, rt) and not ({lt, rt} & {'int', 'num'}):
                left, lt = '%s || %s' % (left, right), 'string'
            elif prec == 4 and op != 'LIKE':
                if lt == 'datetime' and rt != 'datetime':
                    right = self.as_dt(right, rt)
                elif rt == 'datetime' and lt != 'datetime':
                    left = self.as_dt(left, lt)
                op = {'!=': '<>', '!<': '>=', '!>': '<='}.get(op, op)
                left, lt = '%s %s %s' % (left, op, right), 'int'
            elif op in ('AND', 'OR', 'LIKE'):
                left, lt = '%s %s%s %s' % (left, neg, op, right), 'int'
            else:
                left, lt = '%s %s %s' % (left, op, right), (lt if lt == rt else ('num' if {lt, rt} <= {'int', 'num'} else lt or rt))
        return left, lt, i

    def as_dt(self, sql, t):
        return sql if t == 'datetime' else 'tsql_dt(%s)' % sql

    def primary(self, items, i):
        it = items[i]
        nxt = items[i + 1] if i + 1 < len(items) else None
        if isinstance(it, list):
            if it and is_kw(it[0], 'SELECT'):
                return '(' + self.select(it) + ')', None, i + 1
            parts, types, j = [], [], 0
            while j < len(it):
                s, t, j2 = self.expr(it, j, 0)
                if s is None:
                    return '(' + self.emit(it) + ')', None, i + 1
                parts.append(s)
                types.append(t)
                j = j2
                if j < len(it):
                    if not is_op(it[j], ','):
                        return '(' + self.emit(it) + ')', None, i + 1
                    j += 1
            return '(' + ', '.join(parts) + ')', types[0] if len(types) == 1 else None, i + 1
        if it.kind == 'str':
            return sqlstr(it.val), 'string', i + 1
        if it.kind == 'num':
            return it.val, ('num' if '.' in it.val else 'int'), i + 1
        if it.kind == 'var':
            name = it.val.upper()
            if name == '@@IDENTITY':
                return 'last_insert_rowid()', 'int', i + 1
            if name == '@@DATEFIRST':
                return str(DATEFIRST), 'int', i + 1
            key = it.val[1:].lower()
            return ':p_' + key, self.paramtypes.get(key), i + 1
        if is_op(it, '*'):
            return '*', None, i + 1
        if it.kind != 'id':
            return None, None, i
        up = it.up
        if up == 'NULL':
            return 'NULL', None, i + 1
        if up == 'CASE':
            return self.case(items, i)
        if up in KEYWORDS:
            return None, None, i
        if isinstance(nxt, list):
            s, t = self.call(up, it.val, nxt)
            i += 2
            if i < len(items) and is_kw(items[i], 'OVER'):
                s += ' OVER ' + self.group(items[i + 1])
                i += 2
            return s, t, i
        # [schema.]table.column, t.*
        names, j = [it.val], i + 1
        while j + 1 < len(items) and is_op(items[j], '.') and isinstance(items[j + 1], Tok):
            names.append(items[j + 1].val)
            j += 2
        low = [n.lower() for n in names]
        if low[-2:] == ['sys', 'tables'] or low == ['tables']:
            return "(SELECT name COLLATE NOCASE AS name, rowid AS object_id FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')", None, j
        if len(names) > 1 and low[0] in ('dbo',) and len(names) == 2:
            names = names[1:]
        return '.'.join(names), self.coltypes.get(low[-1]), j

    def case(self, items, i):
        out, t, i = ['CASE'], None, i + 1
        while i < len(items) and not is_kw(items[i], 'END'):
            if is_kw(items[i], 'WHEN', 'THEN', 'ELSE'):
                w = items[i].up
                s, st, i = self.expr(items, i + 1, 0)
                out += [w, s]
                if w in ('THEN', 'ELSE') and t is None:
                    t = st
            else:
                s, st, i = self.expr(items, i, 0)
                out.append(s)
        out.append('END')
        return ' '.join(out), t, i + 1

    def args(self, g):
        res, j = [], 0
        while j < len(g):
            s, t, j = self.expr(g, j, 0)
            if s is None:
                raise TSqlError(102, "Incorrect syntax near '%s'." % getattr(g[j], 'val', '('))
            res.append((s, t))
            if j < len(g) and is_op(g[j], ','):
                j += 1
        return res

    def call(self, up, name, g):
        if up in ('DATEADD', 'DATEDIFF', 'DATEPART'):
            p = sqlstr(g[0].val)
            a = self.args(g[2:])
            if up == 'DATEADD':
                return 'tsql_dateadd(%s, %s, %s)' % (p, a[0][0], a[1][0]), 'datetime'
            if up == 'DATEDIFF':
                return 'tsql_datediff(%s, %s, %s)' % (p, a[0][0], a[1][0]), 'int'
            return 'tsql_datepart(%s, %s)' % (p, a[0][0]), 'int'
        if up in ('CONVERT', 'CAST'):
            if up == 'CONVERT':
                ty = g[0].up
                ln = g[1] if len(g) > 1 and isinstance(g[1], list) else None
                a = self.args(g[(3 if ln else 2):])
                src, style = a[0], (a[1][0] if len(a) > 1 else 'NULL')
            else:
                k = max(n for n in range(len(g)) if is_kw(g[n], 'AS'))
                src = self.expr(g[:k], 0, 0)[:2]
                ty = g[k + 1].up
                ln = g[k + 2] if len(g) > k + 2 else None
                style = 'NULL'
            if ty in STRING_TYPES:
                n = ln[0].val if ln and ln[0].kind == 'num' else '30'
                return 'tsql_convert(%s, %s, %s, %d)' % (src[0], n, style, src[1] == 'datetime'), 'string'
            if ty in ('DATETIME', 'DATE', 'SMALLDATETIME', 'DATETIME2'):
                return 'tsql_dt(%s)' % src[0], 'datetime'
            if ty in ('INT', 'BIGINT', 'SMALLINT', 'TINYINT', 'BIT'):
                return 'CAST(%s AS INTEGER)' % src[0], 'int'
            return 'CAST(%s AS REAL)' % src[0], 'num'
        a = self.args(g)
        if up == 'GETDATE':
            return 'tsql_getdate()', 'datetime'
        if up == 'OBJECT_ID':
            nm = a[0][0]
            return ("(SELECT rowid FROM sqlite_master WHERE type IN ('table', 'view') AND name = "
                    "replace(replace(replace(%s, 'dbo.', ''), '[', ''), ']', '') COLLATE NOCASE)" % nm), 'int'
        if up == 'COL_LENGTH':
            return ('(SELECT 1 FROM pragma_table_info(%s) WHERE name = %s COLLATE NOCASE)' % (a[0][0], a[1][0])), 'int'
        if up == 'ISNULL':
            return 'ifnull(%s, %s)' % (a[0][0], a[1][0]), a[0][1] or a[1][1]
        t = {'COUNT': 'int', 'ROW_NUMBER': 'int', 'UPPER': 'string', 'LOWER': 'string', 'LTRIM': 'string',
             'RTRIM': 'string', 'REPLACE': 'string'}.get(up, a[0][1] if a and up in ('MAX', 'MIN', 'SUM', 'ABS', 'ROUND') else None)
        return '%s(%s)' % (name, ', '.join(x[0] for x in a)), t

    # DDL -----------------------------------------------------------------
    def sqltype(self, name, ln):
        up = name.upper()
        if ln and any(is_kw(x, 'MAX') for x in ln):
            ln = None
        arg = '(' + ','.join(x.val for x in ln if isinstance(x, Tok) and x.kind == 'num') + ')' if ln else ''
        return name.lower() + arg + (' COLLATE NOCASE' if up in STRING_TYPES else '')

    def create_table(self, items):
        name = '.'.join(x.val for x in items[2:-1] if isinstance(x, Tok) and x.kind == 'id' and x.up != 'DBO')
        defs, cur = [], []
        for x in items[-1]:
            if is_op(x, ','):
                defs.append(cur)
                cur = []
            else:
                cur.append(x)
        defs.append(cur)
        cols, has_pk = [], False
        for d in defs:
            if not d:
                continue
            if is_kw(d[0], 'CONSTRAINT', 'PRIMARY', 'UNIQUE'):
                if not has_pk and any(is_kw(x, 'PRIMARY') for x in d):
                    cols.append('PRIMARY KEY ' + self.emit([x for x in d if isinstance(x, list)][:1][0]).join('()'))
                continue
            col, ty = d[0].val, d[1].val
            rest = d[2:]
            ln = rest.pop(0) if rest and isinstance(rest[0], list) else None
            words = [x.up for x in rest if isinstance(x, Tok)]
            if 'IDENTITY' in words:
                cols.append('%s INTEGER PRIMARY KEY AUTOINCREMENT' % col)
                has_pk = True
                continue
            s = '%s %s' % (col, self.sqltype(ty, ln))
            if 'PRIMARY' in words:
                s += ' PRIMARY KEY'
                has_pk = True
            for k, x in enumerate(rest):
                if is_kw(x, 'NOT') and k + 1 < len(rest) and is_kw(rest[k + 1], 'NULL'):
                    s += ' NOT NULL'
                if is_kw(x, 'DEFAULT'):
                    s += ' DEFAULT (%s)' % self.expr(rest, k + 1, 0)[0]
            cols.append(s)
        return 'CREATE TABLE %s (%s)' % (name, ', '.join(cols))

    def alter_table(self, items):
        # ALTER TABLE t ADD col type[(n)] [NULL|NOT NULL] [DEFAULT x]
        name = items[2].val
        k = next(n for n in range(len(items)) if is_kw(items[n], 'ADD'))
        d = items[k + 1:]
        if d and is_kw(d[0], 'COLUMN'):
            d = d[1:]
        ln = d[2] if len(d) > 2 and isinstance(d[2], list) else None
        s = 'ALTER TABLE %s ADD COLUMN %s %s' % (name, d[0].val, self.sqltype(d[1].val, ln))
        for k, x in enumerate(d):
            if is_kw(x, 'DEFAULT'):
                s += ' DEFAULT (%s)' % self.expr(d, k + 1, 0)[0]
        return s
