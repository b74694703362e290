# prints what the run hands the script; the output becomes a report in the results workbook
print("Hello from", ScriptLanguage, "with", len(InputContainer), "inputs")
