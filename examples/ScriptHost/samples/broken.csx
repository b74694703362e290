Console.WriteLine("before");
var x = ;
