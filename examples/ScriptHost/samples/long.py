import time
print("started", flush=True)
time.sleep(60)
print("not reached")
