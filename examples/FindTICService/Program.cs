// The host's part for FindTICService (a COM class the host creates): find TIC services on the
// local network by WS-Discovery and print each URL found, one per line.
using System;

namespace FindTICServiceExample
{
    static class Program
    {
        static void Main()
        {
            foreach (string url in new Caltelix.FindTICService().Find())
            {
                Console.WriteLine(url);
            }
        }
    }
}
