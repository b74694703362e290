# R code of a node: the engine runs it through the SVB wrapper macro RNode.svx
x <- c(1, 2, 3)
print(mean(x))
