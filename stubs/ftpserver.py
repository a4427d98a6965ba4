#!/usr/bin/python3
"""Stand-in for the central web server: a real FTP server on this machine, from Debian's
python3-pyftpdlib, for Export/Webbsida. App.config points FTPServer, FTPPort, FTPUsername,
FTPPassword and FTPFolder at it.

Usage: /usr/bin/python3 stubs/ftpserver.py FOLDER [PORT] [USER] [PASSWORD]   (defaults: 2121 starfs starfs)
"""
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

folder = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 2121
user = sys.argv[3] if len(sys.argv) > 3 else "starfs"
password = sys.argv[4] if len(sys.argv) > 4 else "starfs"

os.makedirs(folder, exist_ok=True)
authorizer = DummyAuthorizer()
authorizer.add_user(user, password, folder, perm="elradfmwMT")
FTPHandler.authorizer = authorizer
FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()
