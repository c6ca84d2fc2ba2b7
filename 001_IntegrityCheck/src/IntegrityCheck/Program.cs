/*
 * Command-line front end: with no arguments it prints usage, and -generateKey snapshots a folder
 * with IntegrityCheckService and saves the result as IntegrityCheckKey.xml in the working
 * directory. -checkIntegrity rebuilds the snapshot and compares it with a saved key. When the two
 * XML texts differ, it saves the fresh snapshot and lists changed, added and removed files,
 * matching fileHash elements by hash and path or by path alone. The exit code is 0 for usage, a
 * generated key or an unchanged folder, and -1 for bad input, exceptions or any detected change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Security.Cryptography;

namespace IntegrityCheck
{
    class Program
    {
        static int Main(string[] args)
        {
            // No arguments counts as a help request rather than an error, so it returns 0.
            if (args.Length == 0)
            {
                Console.WriteLine("Nástroj pro kontrolu integrity adresáře.");
                Console.WriteLine("");

                Console.WriteLine("Vygenerování klíče pro pozdejší kontrolu integrity: ");
                Console.WriteLine("-generateKey [DirectoryPath]");
                Console.WriteLine("");

                Console.WriteLine("Kontrola itegrity adresáře s použitím již vygenerovaného klíče: ");
                Console.WriteLine("-checkIntegrity [DirectoryPath] [IntegrityKeyPath]");
                
                return 0;
            }

            string startArgument = args[0];

            // Switches match exactly and case-sensitively, and any exception from either mode,
            // such as an unreadable file or malformed key XML, is printed in full and turned into
            // -1.
            if (startArgument == "-generateKey")
            {
                try
                {
                    return GenerateKey(args);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Chyba - nastala chyba při generování klíče");
                    Console.WriteLine(e);
                    return -1;
                }
            }
            else if(startArgument == "-checkIntegrity")
            {
                try
                {
                    return CheckIntegrity(args);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Chyba - nastala chyba při kontrole integrity");
                    Console.WriteLine(e);
                    return -1;
                }
                
            }
            else
            {
                Console.WriteLine("Chyba ve vstupních argumentech.");
                return -1;
            }
        }

        private static int CheckIntegrity(string[] args)
        {            
            // Requires exactly three arguments: the switch, the folder and the key file.
            if (args.Length != 3)
            {
                Console.WriteLine("Chyba - nesprávný počet parametrů.");
                return -1;
            }
            if (!CheckDirectory(args[1]) || !CheckFile(args[2]))
                return -1;
            
            var actualKeyDocument = new IntegrityCheckService().CreateKeyDocument(args[1]);
            var loadedKeyDocument = XDocument.Load(args[2]);

            // Compares the full serialized text, so any difference in a hash, version, path or
            // element order counts as a change; the per-file matching below runs only when the
            // texts differ.
            if (actualKeyDocument.ToString() != loadedKeyDocument.ToString())
            {                        
                // Written to the current working directory, replacing any earlier file of that
                // name.
                actualKeyDocument.Save(@"ActualIntegrityKeyDocument.xml");
                Console.WriteLine("V adresáři došlo ke změně. ");
                Console.WriteLine("");

                Console.WriteLine("Pro pozdější analýzu konkrétních změn porovnejte obsahy souborů {0} a nově vygenerovaného ActualIntegrityKeyDocument.xml", args[2]);
                Console.WriteLine("");

                Console.WriteLine("Seznam změn");
                Console.WriteLine("");
                // Holds the entries present in both documents with the same path and the same hash
                // text, that is, the unchanged files.
                var intersectOfHashes = loadedKeyDocument.Descendants("fileHash").Intersect(actualKeyDocument.Descendants("fileHash"), new HashAndPathEqualityComparer()).ToList();

                // Each current entry outside that set is a new file or one whose content changed;
                // for example, a.dll with hash X in the key and hash Y now is reported here.
                foreach (var actualFile in actualKeyDocument.Descendants("fileHash").Where(f => (!intersectOfHashes.Contains(f, new HashAndPathEqualityComparer())))) 
                {
                    Console.WriteLine(string.Format("Změna v souboru {0}.", actualFile.Attribute("path").Value));                                                          
                    // The old entry with the same path is null for a newly added file, which then
                    // gets only the change line.
                    var oldFile = loadedKeyDocument.Descendants("fileHash").Where(f => (f.Attribute("path").Value == actualFile.Attribute("path").Value)).FirstOrDefault();

                    if (oldFile != null)
                    {
                        if (actualFile.Attributes("version").Any() && oldFile.Attributes("version").Any() && actualFile.Attributes("version").First().Value != oldFile.Attributes("version").First().Value)
                        {
                            Console.WriteLine(string.Format("Verze souborů si neodpovídají. Původní: {0} Nová: {1}", oldFile.Attributes("version").First().Value, actualFile.Attributes("version").First().Value));
                        }
                    }

                }

                // Stored entries whose path no longer appears in the current scan are files
                // deleted or moved since the key was made.
                foreach (var oldFile in loadedKeyDocument.Descendants("fileHash").Where(f => (!actualKeyDocument.Descendants("fileHash").Contains(f, new PathEqualityComparer()))))
                {
                    Console.WriteLine(string.Format("Změna v souboru {0}.", oldFile.Attribute("path").Value));                    
                    var actualFile = actualKeyDocument.Descendants("fileHash").Where(f => (f.Attribute("path").Value == oldFile.Attribute("path").Value)).FirstOrDefault();

                    if (actualFile != null)
                    {
                        if (oldFile.Attributes("version").Any() && actualFile.Attributes("version").Any())
                        {
                            Console.WriteLine(string.Format("Verze souborů si neodpovídají. Původní: {0} Nová: {1}", oldFile.Attributes("version").First().Value, actualFile.Attributes("version").First().Value));
                        }
                    }
                }              

                // A detected change is reported with a failure exit code.
                return -1;
            }
            else
            {
                Console.WriteLine("V adresáři nedošlo k žádným změnám.");
                return 0;
            }            
        }

        private static int GenerateKey(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Chyba - nesprávný počet parametrů.");
                return -1;
            }

            if (!CheckDirectory(args[1]))
                return -1;

            var doc = new IntegrityCheckService().CreateKeyDocument(args[1]);
            // Saved to the current working directory, not to the scanned folder, overwriting any
            // earlier key.
            doc.Save("IntegrityCheckKey.xml");
            Console.WriteLine("Klíč byl vygenerován do souboru IntegrityCheckKey.xml, ponechejte si jej pro pozdejší kontrolu integrity");
            return 0;
        }

        private static bool CheckDirectory(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                Console.WriteLine("Chyba - adresář {0} nebyl nalezen.", dirPath); 
                return false;
            }
            return true;
        }

        private static bool CheckFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Console.WriteLine("Chyba - soubor {0} nebyl nalezen.", filePath);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches fileHash elements only when both the text (the Base64 hash) and the path
        /// attribute are equal, so both elements must carry a path attribute.
        /// </summary>
        public class HashAndPathEqualityComparer : IEqualityComparer<XElement>
        {
            public bool Equals(XElement x, XElement y)
            {
                return x.Value == y.Value && x.Attribute("path").Value == y.Attribute("path").Value;
            }
            public int GetHashCode(XElement obj)
            {
                // A constant hash code puts every element in one bucket, so set operations such as
                // Intersect decide purely by calling Equals on each pair.
                return 1;
            }
        }

        /// <summary>
        /// Matches fileHash elements by relative path alone and ignores their content.
        /// </summary>
        public class PathEqualityComparer : IEqualityComparer<XElement>
        {
            public bool Equals(XElement x, XElement y)
            {
                return x.Attribute("path").Value == y.Attribute("path").Value;
            }
            public int GetHashCode(XElement obj)
            {
                return 1;
            }
        }

    }
}
