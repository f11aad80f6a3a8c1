using System;

using Ionic.Zip;

namespace Ionic.ZipTests
{
    public class ZeroEntriesThatThrowException
    {
        public ZeroEntriesThatThrowException() // constructor
        {

        }



        public void Run()
        {
            string dir = ".";
            // Relative to the working directory, like testing.txt below.
            string zipFileName = System.IO.Path.Combine(dir, "testing_zipFile.zip");

            // Just to make sure
            if (System.IO.File.Exists(zipFileName))
                System.IO.File.Delete(zipFileName);

            // Create a new empty zip file
            Console.WriteLine("Creating new file...");
            // This constructor takes a file name, so Save() later needs no argument.
            ZipFile zipFile = new ZipFile(zipFileName);

            // Put a test file in the zip
            Console.WriteLine("Adding text file to zip...");
            // testing.txt must already exist in the working directory before this runs.
            zipFile.AddFile(System.IO.Path.Combine(dir, "testing.txt"));

            // save
            Console.WriteLine("Saving zip...");
            zipFile.Save();

            // release the zip file
            zipFile.Dispose();

            Console.WriteLine("");
            Console.WriteLine("Reopening zip...");
            zipFile = new ZipFile(zipFileName);
            try
            {
                // Remove entry
                Console.WriteLine("Removing entry...");
                // The entry name has no directory part because the file was added from ".".
                zipFile.RemoveEntry("testing.txt");

                // save
                Console.WriteLine("Saving zip...");
                // Saving after the removal writes out an archive whose only entry is gone.
                zipFile.Save();
            }
            finally
            {
                // release the zip file, even when the removal or the save throws
                zipFile.Dispose();
            }

            Console.WriteLine("");
            Console.WriteLine("Reopening zip file and attempting to count number of entries...");
            // Opens the archive that was saved with its only entry removed.
            using (ZipFile tmpZip = new ZipFile(zipFileName))
            {
                Console.WriteLine(tmpZip.Entries.Count);
            }
        }
    }
}
