import sys
print("Hello from", sys.implementation.name, sys.version.split()[0])
6 * 7
