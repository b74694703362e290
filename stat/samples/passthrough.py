# hands its input on as the run's output spreadsheet: with --input and --output, a conversion
DownstreamDocument = InputContainer[0]
print("passing on", DownstreamDocument.DataSource.Name, DownstreamDocument.DataSource.NumberOfCases, "cases")
