# reads the globals the host set and prints: the output comes back as a report
print("Hello from", ScriptLanguage, "with", len(InputContainer), "inputs")
