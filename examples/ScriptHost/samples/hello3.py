import sys
print("hello from", sys.implementation.name, "%d.%d" % sys.version_info[:2])
for i in range(3):
    print(i)
