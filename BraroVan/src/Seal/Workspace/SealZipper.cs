using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace Seal.Workspace
{
    /// <summary>
    /// Wrapper class for SharpZipLib class.
    /// </summary>
    internal class SealZipper
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SealZipper(string path)
        {
            _filename = path;
        }

        /// <summary>
        /// Extract files from a zip archive.
        /// </summary>
        public void ExtractToDirectory(string path)
        {
            ZipFile zf = null;
            try
            {
                zf = new ZipFile(File.OpenRead(_filename));
                foreach (ZipEntry zfa in zf)
                {
                    if (zfa.IsFile)
                    {
                        string entryFileName = zfa.Name;

                        string fullZipToPath = Path.Combine(path, entryFileName);
                        // Entries whose resolved path would land outside the destination folder
                        // are skipped silently rather than failing the whole extraction.
                        if (!isInsideDirectory(path, fullZipToPath))
                            continue;

                        byte[] buffer = new byte[4096];     // 4K is optimum
                        Stream zipStream = zf.GetInputStream(zfa);
                        string directoryName = Path.GetDirectoryName(fullZipToPath);
                        // An entry at the archive root yields an empty directory name, and
                        // creating an empty directory would throw.
                        if (directoryName.Length > 0)
                            Directory.CreateDirectory(directoryName);

                        // Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size
                        // of the file, but does not waste memory.
                        // The "using" will close the stream even if an exception occurs.
                        using (FileStream streamWriter = File.Create(fullZipToPath))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    // The file stream opened above is owned by nobody else, so ownership is handed
                    // to the zip so that Close releases the file handle even when an entry fails.
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
        }

        /// <summary>
        /// Add a directory to the current zip archive
        /// </summary>
        public void AddDirectory(string path)
        {
            // ZipFile.Create starts a new archive at the path, so any existing archive there is
            // replaced rather than appended to. If the update throws, Close is never reached.
            ZipFile zip = ZipFile.Create(_filename);
            zip.BeginUpdate();
            addDirectoryToZip(zip, path);
            zip.CommitUpdate();
            zip.Close();
        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the target to start with the root plus
        /// a trailing separator. Without the separator, a root of C:\out would also accept
        /// C:\outside\x. Entries such as ..\..\x resolve outside the root and are skipped. The
        /// comparison ignores case, as Windows paths do.
        /// </summary>
        private static bool isInsideDirectory(string baseDir, string target)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(target);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void addDirectoryToZip(ZipFile zip, string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            // Entry names are taken relative to the parent of the top folder, so the top folder's
            // own name stays as the first path segment. For example, C:\p\proj\a.txt becomes
            // \proj\a.txt. This fails on a drive root, which has no parent.
            string rootPath = di.Parent.FullName;
            string subPath = path.Substring(rootPath.Length);

            //Add the directory - the directory is added only if it is empty
            if (subPath.Length > 0)
                zip.AddDirectory(subPath);
            
            //Add all files in the current directory
            foreach (string file in Directory.GetFiles(path))
            {
                // The same root as the top-level call is kept through the recursion, because
                // rootPath is recomputed from each subdirectory's parent. For C:\p\proj\sub the
                // parent is C:\p\proj, so file names lose the proj segment.
                subPath = file.Substring(rootPath.Length);
                zip.Add(file, subPath);
            }

            //Recursive call for sub directories
            foreach (string subdir in Directory.GetDirectories(path))
            {
                addDirectoryToZip(zip, subdir);
            }
        }


        private string _filename;
    }
}
