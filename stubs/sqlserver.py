"""Stand-in for SQL Server: speaks enough of its wire protocol (TDS 7.4) for System.Data.SqlClient
under Mono to connect, log in (any login is taken) and send SQL batches, and runs each batch on an
in-memory SQLite database built at start from a SQL script.

Usage: python3 stubs/sqlserver.py PORT SCRIPT
"""
import socketserver, sqlite3, struct, sys, threading

database = sqlite3.connect(':memory:', check_same_thread=False)
lock = threading.Lock()


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def us_varchar(text):
    return struct.pack('<H', len(text)) + text.encode('utf-16-le')


def done(status, count=0):
    return b'\xfd' + struct.pack('<HHQ', status, 0, count)


def prelogin_reply():
    options = [(0x00, bytes([14, 0, 0, 0, 0, 0])), (0x01, b'\x02'), (0x02, b'\x00'), (0x04, b'\x00')]
    table, data, offset = b'', b'', 5 * len(options) + 1
    for token, value in options:
        table += struct.pack('>BHH', token, offset + len(data), len(value))
        data += value
    return table + b'\xff' + data


def login_reply():
    ack = b'\x01\x74\x00\x00\x04' + b_varchar('sqlserver.py') + bytes(4)
    return b'\xad' + struct.pack('<H', len(ack)) + ack + done(0)


def batch_reply(sql):
    try:
        with lock:
            cursor = database.execute(sql)
            columns = [column[0] for column in cursor.description or []]
            rows = cursor.fetchall()
            count = cursor.rowcount
    except sqlite3.Error as error:
        message = us_varchar(str(error)) + b_varchar('sqlserver.py') + b_varchar('') + struct.pack('<i', 1)
        body = struct.pack('<iBB', 50000, 1, 16) + message
        return b'\xaa' + struct.pack('<H', len(body)) + body + done(0x02)
    if not columns:
        return done(0x10, max(count, 0))
    reply = b'\x81' + struct.pack('<H', len(columns))
    for name in columns:
        reply += struct.pack('<IHBH', 0, 0x0001, 0xE7, 8000) + bytes([0x09, 0x04, 0xD0, 0x00, 0x34]) + b_varchar(name)
    for row in rows:
        reply += b'\xd1'
        for value in row:
            if value is None:
                reply += b'\xff\xff'
            else:
                text = str(value).encode('utf-16-le')
                reply += struct.pack('<H', len(text)) + text
    return reply + done(0x10, len(rows))


class Connection(socketserver.BaseRequestHandler):
    def receive(self, size):
        data = b''
        while len(data) < size:
            part = self.request.recv(size - len(data))
            if not part:
                raise EOFError
            data += part
        return data

    def message(self):
        kind, payload, last = None, b'', False
        while not last:
            kind, status, length = struct.unpack('>BBH', self.receive(8)[:4])
            payload += self.receive(length - 8)
            last = status & 0x01
        return kind, payload

    def send(self, reply):
        for start in range(0, max(len(reply), 1), 4088):
            part = reply[start:start + 4088]
            last = 0x01 if start + 4088 >= len(reply) else 0x00
            self.request.sendall(struct.pack('>BBHHBB', 0x04, last, len(part) + 8, 0, 1, 0) + part)

    def handle(self):
        try:
            while True:
                kind, payload = self.message()
                if kind == 0x12:
                    self.send(prelogin_reply())
                elif kind == 0x10:
                    self.send(login_reply())
                elif kind == 0x01:
                    headers = struct.unpack('<I', payload[:4])[0]
                    self.send(batch_reply(payload[headers:].decode('utf-16-le')))
        except (EOFError, ConnectionError):
            pass


if __name__ == '__main__':
    port, script = int(sys.argv[1]), sys.argv[2]
    with open(script) as file:
        database.executescript(file.read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    with socketserver.ThreadingTCPServer(('127.0.0.1', port), Connection) as server:
        server.serve_forever()
