# Stands in for site.py of the IronPython standard library (the IronPython.StdLib package, which no
# registry serves here). Only getusersitepackages(), which IronPythonEngine calls, the way the real
# module answers it: the user's site-packages folder for this Python version.
import sys
import clr
from System import Environment
from System.IO import Path


def getuserbase():
    base = Environment.GetEnvironmentVariable('PYTHONUSERBASE')
    if base:
        return base
    if sys.platform == 'win32':
        return Path.Combine(Environment.GetEnvironmentVariable('APPDATA') or '~', 'Python')
    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), '.local')


def getusersitepackages():
    name, major, minor = sys.implementation.name, sys.version_info[0], sys.version_info[1]
    if sys.platform == 'win32':
        return Path.Combine(getuserbase(), '%s%d%d' % (name, major, minor), 'site-packages')
    return Path.Combine(getuserbase(), 'lib', '%s%d.%d' % (name, major, minor), 'site-packages')
