using System;
using System.Net;
using System.IO;

namespace BraroVan.Workspace
{
    /// <summary>
    /// Thin wrapper over FtpWebRequest where each call opens its own request. Errors are written to
    /// the console and never rethrown, so callers see only empty or default results.
    /// </summary>
    class WorkspaceFtpRepository
    {
        /// <summary>
        /// The port is stored but never used to build a URI. The port in _host, or the scheme
        /// default, decides which port is used.
        /// </summary>
        private int _port = 21;                 // Default FTP port
        private string _host;
        private string _username;
        private string _password;
        private FtpWebRequest _request;
        private FtpWebResponse _response;
        private Stream _stream;
        /// <summary>
        /// Size of the chunk copied per read or write in Download and Upload.
        /// </summary>
        private int bufferSize = 2048;

        public WorkspaceFtpRepository(int port, string host, string username, string password)
        {
            _port = port;
            _host = host;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Copies the remote file into localpath and overwrites any existing file. If the transfer
        /// stops partway, the partial local file is kept.
        /// </summary>
        public void Download(string remotepath, string localpath)
        {
               // Get the object used to communicate with the server.
            try
            {
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + remotepath);

                _request.Credentials = new NetworkCredential(_username,_password);

                // By default, KeepAlive is true, which means the FTP session stays open
                // for multiple requests. 
                // Specify the data transfer type.
                _request.UseBinary = true;

                // Passive mode makes the client open the data connection, which lets transfers
                // pass through client-side NAT and firewalls.
                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;

               _request.Method = WebRequestMethods.Ftp.DownloadFile;
               _response = (FtpWebResponse)_request.GetResponse();
               _stream = _response.GetResponseStream();

                //Processing the incoming information
               FileStream fs = new FileStream(localpath, FileMode.Create);
               byte[] byteBuffer = new byte[bufferSize];
               // Read returns 0 only at end of stream; a short read of fewer than 2048 bytes is
               // still written in full.
               int bytesRead = _stream.Read(byteBuffer, 0, bufferSize);
            
               try
               {
                   while(bytesRead > 0)
                   {
                       fs.Write(byteBuffer,0,bytesRead);
                       bytesRead=_stream.Read(byteBuffer, 0, bufferSize);
                   }
               }
               catch (Exception ex)
               {
                   Console.WriteLine(ex.ToString());
               }
               //Close open connections
               fs.Close();
               _stream.Close();
               _response.Close();
               // The request is dropped after each call, so every operation builds a fresh request
               // with its own credentials.
               _request = null;
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
 
        }

        /// <summary>
        /// Streams the local file to remotepath in 2048-byte chunks. The remote file is replaced if
        /// it exists.
        /// </summary>
        public void Upload(string remotepath, string localpath)
        {
            // Get the object used to communicate with the server.
           
            try
            {
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + remotepath );

                _request.Credentials = new NetworkCredential(_username, _password);

                // By default, KeepAlive is true, which means the FTP session stays open
                // for multiple requests. 
                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;
                
                //Setting the Request method to Upload file
                _request.Method = WebRequestMethods.Ftp.UploadFile;
                // The upload only finishes when the request stream is closed; until then the
                // server may not commit the file.
                _stream = _request.GetRequestStream();

                // FileMode.Open throws if the local file is missing; the outer catch then logs it
                // and the method returns with nothing sent.
                FileStream fs = new FileStream(localpath, FileMode.Open);
                byte[] byteBuffer = new byte[bufferSize];
                int bytesSent = fs.Read(byteBuffer, 0, bufferSize);
               
                //Write file content to ftp server
                try
                {
                    while (bytesSent != 0)
                    {
                        _stream.Write(byteBuffer, 0, bytesSent);
                        bytesSent = fs.Read(byteBuffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                fs.Close();
                _stream.Close();
                // No response is fetched after the upload, so a completion status from the server
                // is never checked here.
                _request = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Sends DELE for the given path; a failure such as a missing file is only logged.
        /// </summary>
        public void delete(string deleteFile)
        {

            try
            {   
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + deleteFile);

                _request.Credentials = new NetworkCredential(_username, _password);

                // By default, KeepAlive is true, which means the FTP session stays open
                // for multiple requests. 
                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;

                _request.Method = WebRequestMethods.Ftp.DeleteFile;
                
                _response = (FtpWebResponse)_request.GetResponse();
                _response.Close();
                _request = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// RenameTo is taken as the new name on the server and may be relative to the current
        /// file's directory.
        /// </summary>
        public void rename(string currentFileNameAndPath, string newFileName)
        {

                try
                {
                    _request = (FtpWebRequest)WebRequest.Create(_host + "/" + currentFileNameAndPath);

                    _request.Credentials = new NetworkCredential(_username, _password);

                    // By default, KeepAlive is true, which means the FTP session stays open
                    // for multiple requests. 
                    // Specify the data transfer type.
                    _request.UseBinary = true;

                    _request.UsePassive = true;

                    // Notify the server about whether to keep the FTP connection
                    // alive for multiple requests.
                    _request.KeepAlive = true;


                   _request.Method = WebRequestMethods.Ftp.Rename;
                   _request.RenameTo = newFileName;
                   _response = (FtpWebResponse)_request.GetResponse();
                   _response.Close();
                   _request = null;
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
        }

        /// <summary>
        /// Sends MKD; creating a directory that already exists fails and is only logged.
        /// </summary>
        public void createDirectory(string newDirectory)
        {
                //Create a directory

                try
                {
                    _request = (FtpWebRequest)WebRequest.Create(_host + "/" + newDirectory);

                     _request.Credentials = new NetworkCredential(_username, _password);

                    // By default, KeepAlive is true, which means the FTP session stays open
                    // for multiple requests. 
                    // Specify the data transfer type.
                    _request.UseBinary = true;

                    _request.UsePassive = true;

                    // Notify the server about whether to keep the FTP connection
                    // alive for multiple requests.
                    _request.KeepAlive = true;


                   _request.Method = WebRequestMethods.Ftp.MakeDirectory;
                   _response = (FtpWebResponse)_request.GetResponse();
                   _response.Close();
                   _request = null;
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
        }

        /// <summary>
        /// Returns the MDTM timestamp as text, or "" on a request failure. It returns null if the request
        /// succeeded but reading failed.
        /// </summary>
        public string GetFileCreatedDateTime(string filename)
        {
            //Gets the created date and time of a file or directory
            try
            {
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + filename);

                _request.Credentials = new NetworkCredential(_username, _password);

                // By default, KeepAlive is true, which means the FTP session stays open
                // for multiple requests. 
                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;
            
                _request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                _response = (FtpWebResponse)_request.GetResponse();
                _stream = _response.GetResponseStream();
                StreamReader sr = new StreamReader(_stream);
                string fileInfo= null;

                try
                {
                    fileInfo = _response.LastModified.ToString();
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                sr.Close();
                _stream.Close();
                _response.Close();
                _request = null;
                return fileInfo;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return "";
        }

        /// <summary>
        /// The SIZE result is taken from the response content length and returned as text.
        /// </summary>
        public string getFileSize(string fileName)
        {
            //Gets the size of a file

            try
            {   
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + fileName);

                _request.Credentials = new NetworkCredential(_username, _password);

                // By default, KeepAlive is true, which means the FTP session stays open
                // for multiple requests. 
                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;


                _request.Method = WebRequestMethods.Ftp.GetFileSize;
                _response = (FtpWebResponse)_request.GetResponse();
                _stream = _response.GetResponseStream();
                StreamReader sr = new StreamReader(_stream);
                string fileInfo = _response.ContentLength.ToString();

                try
                {
                    // ReadToEnd consumes everything, so the loop body runs at most once.
                    while (sr.Peek() != -1)
                    {
                        fileInfo = sr.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                sr.Close();
                _stream.Close();
                _response.Close();
                _request = null;
                return fileInfo;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return "";
        }

        /// <summary>
        /// Returns the names from NLST split on "|". The trailing separator always leaves an empty
        /// last element, and an empty listing returns null.
        /// </summary>
        public string[] directoryListSimple(string directory)
        {
            //Lists all files and directories in a folder
            try
            {
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + directory);

                _request.Credentials = new NetworkCredential(_username, _password);

           
                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;

                _request.Method = WebRequestMethods.Ftp.ListDirectory;
                _response = (FtpWebResponse)_request.GetResponse();
                _stream = _response.GetResponseStream();
                StreamReader sr = new StreamReader(_stream);
                string fileInfo = null;

                try
                {
                    while (sr.Peek() != -1)
                    {
                        // Lines are joined with "|", so a name that contains "|" is split into two
                        // entries.
                        fileInfo += sr.ReadLine() + "|";
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                sr.Close();
                _stream.Close();
                _response.Close();
                _request = null;

                try
                {
                    // fileInfo stays null when the listing has no lines. Split then throws, the
                    // catch logs it, and the method returns { "" }.
                    return fileInfo.Split("|".ToCharArray());
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            // A failure returns one empty string rather than an empty array.
            return new String[] { "" };
        }

        /// <summary>
        /// Same as directoryListSimple but uses LIST, so each entry is a raw server-formatted line
        /// that still needs parsing.
        /// </summary>
        public string[] directoryListDetailed(string directory)
        {
           //Lists all files and directories in a folder
            try
            {
                _request = (FtpWebRequest)WebRequest.Create(_host + "/" + directory);

                _request.Credentials = new NetworkCredential(_username, _password);


                // Specify the data transfer type.
                _request.UseBinary = true;

                _request.UsePassive = true;

                // Notify the server about whether to keep the FTP connection
                // alive for multiple requests.
                _request.KeepAlive = true;

                _request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                _response = (FtpWebResponse)_request.GetResponse();
                _stream = _response.GetResponseStream();
                StreamReader sr = new StreamReader(_stream);
                string fileInfo = null;

                try
                {
                    while (sr.Peek() != -1)
                    {
                        fileInfo += sr.ReadLine() + "|";
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                sr.Close();
                _stream.Close();
                _response.Close();
                _request = null;

                try
                {
                    return fileInfo.Split("|".ToCharArray());
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return new String[] { "" };
        }
    }
}
