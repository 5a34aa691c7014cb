using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace BraroVan
{

    /// <summary>
    /// Wraps SharpZipLib to pack a folder tree into _FileName and to extract from it.
    /// </summary>
    class Zipper
    {
        private string _FileName;

        public Zipper(String FileName)
        {
            _FileName = FileName;
        }

        /// <summary>
        /// Only file entries are written, and directories are created from their paths. Files with
        /// the same path are overwritten. The first entry that resolves outside outFolder throws,
        /// and files already written stay in place.
        /// </summary>
        public void Extract(String outFolder)
        {
            string rootFolder = outFolder;


            ZipFile zf = null;
            try
            {


                FileStream fs = File.OpenRead(_FileName);
                // ZipFile takes the stream, and IsStreamOwner in the finally block closes the
                // stream together with the archive.
                zf = new ZipFile(fs);


                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }
                    String entryFileName = zipEntry.Name;


                    byte[] buffer = new byte[4096];     // 4K is optimum
                    Stream zipStream = zf.GetInputStream(zipEntry);


                    String fullZipToPath = GetEntryPath(rootFolder, entryFileName);
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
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
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
        }

        /// <summary>
        /// Resolves the entry against the full target folder and rejects any result outside it,
        /// such as "..\x.txt". The trailing separator keeps base "C:\data\" from accepting
        /// "C:\data2\a". A null or empty folder means the current directory. Case is ignored, as in
        /// Windows paths.
        /// </summary>
        private static String GetEntryPath(String folder, String entryName)
        {
            String baseFolder = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }
            String fullPath = Path.GetFullPath(Path.Combine(baseFolder, entryName));
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Zip entry '" + entryName + "' is outside the target folder.");
            }
            return fullPath;
        }

        public void AddDir(String directory)
        {
            // ZipFile.Create makes a new archive at _FileName, overwriting any existing file.
            // Entries are staged after BeginUpdate and written only at CommitUpdate.
            ZipFile zipFile = ZipFile.Create(_FileName);
            zipFile.BeginUpdate();
            addFolderToZip(zipFile, directory, directory);
            zipFile.CommitUpdate();
            zipFile.Close();
        }

        /// <summary>
        /// Entry names are taken relative to the top folder being packed. Example: for
        /// D:\proj\site, the file D:\proj\site\b\c\a.cfg becomes entry \b\c\a.cfg.
        /// </summary>
        private void addFolderToZip(ZipFile zipFileObject, String folder, String dirPath)
        {
            // get path of files/folders after "rootfolder"
            String filePath = folder.Substring(dirPath.Length);
            if (filePath.Length > 0)
            {
                zipFileObject.AddDirectory(filePath);
            }

            String[] foldersInFolder = Directory.GetFiles(folder);

            // add files to zip
            foreach (String file in foldersInFolder)
            {
                filePath = file.Substring(dirPath.Length);
                zipFileObject.Add(file, filePath);
            }

            // get folders in current folder
            String[] foldersInDir = Directory.GetDirectories(folder);
            foreach (String fld in foldersInDir)
            {
                // recurive calling to handle sub folders
                addFolderToZip(zipFileObject, fld, dirPath);
            }
        }

        /// <summary>
        /// Extracts only the first entry whose name ends in .exe, in any case, and returns its full
        /// path, or an empty string when there is none. The entry path gets the same outside-folder
        /// check as Extract.
        /// </summary>
        public String UnzipExe(String Folder)
        {
            FileStream fs = File.OpenRead(_FileName);
            ZipFile zf = new ZipFile(fs);

            String rt = String.Empty;
            try
            {
                foreach (ZipEntry zipEntry in zf)
                {
                    if(zipEntry.Name.ToLower().EndsWith(".exe"))
                    {
                        byte[] buffer = new byte[4096];     // 4K is optimum
                        Stream zipStream = zf.GetInputStream(zipEntry);

                        String fullZipToPath = GetEntryPath(Folder, zipEntry.Name);
                        string directoryName = Path.GetDirectoryName(fullZipToPath);
                        if (!String.IsNullOrEmpty(directoryName))
                            Directory.CreateDirectory(directoryName);
                        rt = fullZipToPath;
                        using (FileStream streamWriter = File.Create(fullZipToPath))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }                        
                        break;
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
            return rt;
        }
    }
}
