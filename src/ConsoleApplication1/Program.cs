/*
 * Runs two zip test scenarios one after the other, printing start and end banner lines around each
 * scenario's console output.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Lornelia code starts ---------------");
            Ionic.ZipTests.ZeroEntries zeroEntries = new Ionic.ZipTests.ZeroEntries();
            zeroEntries.Run();
            Console.WriteLine("Lornelia code ends ---------------");
            Console.WriteLine("");

            Console.WriteLine("dralanor code starts ---------------");
            Ionic.ZipTests.ZeroEntriesThatThrowException zeroEntriesThatThrowException = new Ionic.ZipTests.ZeroEntriesThatThrowException();
            zeroEntriesThatThrowException.Run();
            Console.WriteLine("dralanor code ends ---------------");

            // Blocks until a key is pressed; passing false lets the pressed key be echoed to the
            // console.
            Console.ReadKey(false);
        }
    }
}
