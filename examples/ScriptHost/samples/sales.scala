// Scala code of a Spark node: the data frame given to staOut becomes the node's downstream document
staOut = Seq((1, "north", 12.5), (2, "south", 7.25), (3, "east", 3.0)).toDF("id", "region", "sales")
println("rows: " + staOut.count)
