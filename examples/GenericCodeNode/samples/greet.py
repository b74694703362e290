# A Generic Code Node's script: the node's parameters tab comes in as NodeParameters and the node as Host;
# what it prints becomes the node's Output report.
print(NodeParameters["Greeting"] + ", " + NodeParameters["Name"] + "!")
print("node " + Host.Name + ", " + str(len(NodeParameters)) + " parameters, " + ScriptLanguage)
