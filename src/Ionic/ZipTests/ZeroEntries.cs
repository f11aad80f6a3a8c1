/*
 * Saves a zip archive with no entries to the current directory, then reads it back and prints its
 * entry count, Zip64 flag and entry names. The first ZipFile is disposed before the file is
 * reopened for reading.
 */
using System;

using Ionic.Zip;


namespace Ionic.ZipTests
{
    public class ZeroEntries
    {

        public ZeroEntries() // constructor
        {

        }



        public void Run()
        {
            string dir = ".";
            string zipFileToCreate = System.IO.Path.Combine(dir, "ZeroEntries.zip");

            {
                // create a zip file
                using (ZipFile zip = new ZipFile())
                {
                    zip.Save(zipFileToCreate);
                }

                Console.Error.WriteLine("The zip has been created:\n  {0}", zipFileToCreate);
            }

            {
                // now try to read the zip
                using (ZipFile zip2 = ZipFile.Read(zipFileToCreate))
                {
                    Console.WriteLine("found {0} entries", zip2.Entries.Count);
                    // RequiresZip64 is nullable, so "not set" is printed when it holds no value.
                    Console.WriteLine("RequiresZip64: '{0}'", (zip2.RequiresZip64.HasValue) ? zip2.RequiresZip64.Value.ToString() : "not set");

                    Console.WriteLine("listing the entries in {0}...", zip2.Name);
                    // When the archive has no entries, this loop body never runs and only the
                    // listing header line appears.
                    foreach (ZipEntry e1 in zip2)
                    {
                        Console.WriteLine("{0}", e1.FileName);
                    }
                }
            }
        }
    }
}
