/*
 * Builds an XML snapshot of a directory tree, with one nested directory element per folder. Each
 * folder holds fileHash elements whose text is the Base64 MD5 digest of the file, with a path
 * relative to the starting folder and the file version when one exists. CreateKeyDocument starts a
 * depth-first recursion that lists a folder's files before it descends into its subfolders. The
 * path helpers strip the root prefix, so the snapshot does not depend on where the tree sits on
 * disk.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Xml.Linq;

namespace IntegrityCheck
{
    public class IntegrityCheckService
    {
        public XDocument CreateKeyDocument(string directoryPath)
        {
            var doc = new XDocument();
            var root = new XElement("IntegrityCheckKey");
            doc.Add(root); 

            RecurCreateIntegrityDocument(new DirectoryInfo(directoryPath), new DirectoryInfo(directoryPath), root);

            return doc;
        }

        private void RecurCreateIntegrityDocument(DirectoryInfo rootDir, DirectoryInfo dir, XElement node)
        {
            // The starting folder gets a directory element without a path attribute, and every
            // subfolder gets its relative path; for example, root C:\data and folder C:\data\bin
            // give "bin".
            var directoryNode = SameDirectory(rootDir, dir) ? new XElement("directory") : new XElement("directory", new XAttribute("path", GetRelativePath(dir, rootDir)));
            node.Add(directoryNode);
            foreach (var file in dir.GetFiles())
            {
                // XElement ignores a null attribute argument, so a file without version
                // information gets no version attribute.
                XElement fileHash = new XElement("fileHash",
                                                   new XAttribute("path", GetRelativePath(file, rootDir)),
                                                   string.IsNullOrEmpty(GetFileVersion(file)) ? null : new XAttribute("version", GetFileVersion(file)),
                                                   ComputeHash(file));
                directoryNode.Add(fileHash);
            }
            //Uvvnitř v cyklu volat rekurze pro další adresáře
            foreach (var nextDir in dir.GetDirectories())
            {
                // Each subfolder element nests inside its parent's, and element order follows the
                // order that GetFiles and GetDirectories return.
                RecurCreateIntegrityDocument(rootDir, nextDir, directoryNode);
            }
        }

        private string ComputeHash(FileInfo file)
        {
            using (var stream = file.OpenRead())
            {
                // The 16-byte digest becomes a 24-character Base64 string.
                return Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(stream));
            }
        }

        private string GetFileVersion(FileInfo file)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(file.FullName);
            return info.FileVersion;
        }

        private static bool SameDirectory(DirectoryInfo dir1, DirectoryInfo dir2)
        {            
            return 0 == String.Compare(dir1.FullName.TrimEnd(Path.DirectorySeparatorChar), dir2.FullName.TrimEnd(Path.DirectorySeparatorChar), StringComparison.InvariantCultureIgnoreCase);
        }

        private static string GetRelativePath(FileInfo file, DirectoryInfo rootDir)
        {
            return file.FullName.Replace(GetRootPathWithSeparator(rootDir), "");
        }

        private static string GetRelativePath(DirectoryInfo dir, DirectoryInfo rootDir)
        {
            return dir.FullName.Replace(GetRootPathWithSeparator(rootDir), "");
        }

        private static string GetRootPathWithSeparator(DirectoryInfo rootDir)
        {
            return rootDir.FullName.EndsWith(Path.DirectorySeparatorChar) ? rootDir.FullName : rootDir.FullName + Path.DirectorySeparatorChar;
        }

                
    }
}
