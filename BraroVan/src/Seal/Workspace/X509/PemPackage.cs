/*
 * Splits a PEM text file into its boundary-delimited blocks and keeps each block's lines so they
 * can be written back out in a counted form. PemFile.LoadPackage feeds the file line by line into
 * a current PemPackage, whose Addline skips text before a BEGIN line, collects lines through the
 * END line and reports when the block is finished. Finished blocks with body lines are kept and
 * counted as certificates or private keys; blocks without body lines are cleared and reused. The
 * counts then drive the classification properties and the indexed lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Seal.Workspace.X509
{
    public class PemPackage
    {
        /// <summary>
        /// Boundary lines are stored too, so a block holding only BEGIN and END has two lines; null
        /// marks a removed package.
        /// </summary>
        private List<String> _dataLines = new List<string>();

        private const String HYPHENS_BOUNDARY = "-----";
        private const String BEGIN_BOUNDARY = HYPHENS_BOUNDARY + "BEGIN ";
        private const String END_BOUNDARY = HYPHENS_BOUNDARY + "END ";

        private const String CERTIFICATE_LABEL = "CERTIFICATE";
        private const String RSA_PRIVATE_KEY_LABEL = "RSA PRIVATE KEY";
        private const String PRIVATE_KEY_LABEL = "PRIVATE KEY";

        private PemFile _pemfile;
        private PemEntityType _dataType;
        private bool _dataBegin;
        private bool _dataEnd;

        public bool IsRemoved { get { return _pemfile == null && _dataLines == null; } }

        /// <summary>
        /// More than two lines means at least one body line between the boundaries; a block missing
        /// either boundary also counts as empty.
        /// </summary>
        public bool IsEmpty { get { return _dataLines == null || _dataLines.Count <= 2 || !_dataBegin || !_dataEnd; } }
        public bool IsPrivateKey { get { return _dataLines != null && _dataLines.Count > 2 && _dataBegin && _dataEnd && (_dataType == PemEntityType.RSA_PRIVATE_KEY || _dataType == PemEntityType.PRIVATE_KEY); } }
        public bool IsCertificate { get { return _dataLines != null && _dataLines.Count > 2 && _dataBegin && _dataEnd && _dataType == PemEntityType.CERTIFICATE; } }

        public PemPackage(PemFile pemfile)
        {
            _pemfile = pemfile;
        }

        public int Addline(string line)
        {
            // return -1 if package is removed
            // return 1 if line is part of data, continue loading
            // return 0 if last line in data, file can bypassed
            if (_dataLines == null || line == null)
                return -1;

            if (!_dataBegin)
            {
                // process all lines till data begins
                if (line.StartsWith(BEGIN_BOUNDARY) && line.EndsWith(HYPHENS_BOUNDARY))
                {
                    _dataBegin = true;
                    _dataLines.Add(line);

                    // The label sits between the BEGIN prefix and the trailing hyphens: for
                    // -----BEGIN CERTIFICATE----- (27 characters) this takes 11 characters from
                    // offset 11, giving CERTIFICATE. An unrecognised label leaves the type
                    // unchanged.
                    switch (line.Substring(BEGIN_BOUNDARY.Length, line.Length - BEGIN_BOUNDARY.Length - HYPHENS_BOUNDARY.Length))
                    {
                        default:
                            break;
                        case CERTIFICATE_LABEL:
                            _dataType = PemEntityType.CERTIFICATE;
                            break;
                        case RSA_PRIVATE_KEY_LABEL:
                            _dataType = PemEntityType.RSA_PRIVATE_KEY;
                            break;
                        case PRIVATE_KEY_LABEL:
                            _dataType = PemEntityType.PRIVATE_KEY;
                            break;
                    }
                }

                // Lines before the BEGIN line are dropped but still report 1, so loading
                // continues.
                return 1;
            }

            if (!_dataEnd)
            {
                _dataLines.Add(line);

                // process data while reaching data end
                if (line.StartsWith(END_BOUNDARY) && line.EndsWith(HYPHENS_BOUNDARY))
                {
                    _dataEnd = true;

                    // An END label that differs from the BEGIN label sets Error, so the block is
                    // neither a certificate nor a private key; an END label outside the three
                    // known ones leaves the type as it was.
                    switch (line.Substring(END_BOUNDARY.Length, line.Length - END_BOUNDARY.Length - HYPHENS_BOUNDARY.Length))
                    {
                        case CERTIFICATE_LABEL:
                            if (_dataType != PemEntityType.CERTIFICATE)
                                _dataType = PemEntityType.Error;
                            break;

                        case RSA_PRIVATE_KEY_LABEL:
                            if (_dataType != PemEntityType.RSA_PRIVATE_KEY)
                                _dataType = PemEntityType.Error;
                            break;
                        
                        case PRIVATE_KEY_LABEL:
                            if (_dataType != PemEntityType.PRIVATE_KEY)
                                _dataType = PemEntityType.Error;
                            break;
                    }

                    return 0;
                }

                return 1;
            }

            return -1;
        }
        
        public void WriteToFile(StreamWriter w)
        {
            if (_dataLines != null && _pemfile != null && _pemfile.SourcePath != null)
            {
                // Each block is written as a line naming the source file, a dot followed by the
                // stored line count, then the lines themselves, boundaries included.
                w.WriteLine(string.Format("# {0}", Path.GetFileName(_pemfile.SourcePath)));
                w.WriteLine(string.Format(".{0}", _dataLines.Count));

                foreach (var line in _dataLines)
                {
                    w.WriteLine(line);
                }
            }
        }

        public void Clear()
        {
            // Resets the parse state but keeps the list, so the same package can read the next
            // block.
            _dataType = PemEntityType.Unknown;
            _dataBegin = _dataEnd = false;
            
            if (_dataLines != null)
                _dataLines.Clear();
        }

        public void Remove()
        {
            // Unlike Clear, this nulls the list, which makes IsRemoved true and Addline return -1.
            _pemfile = null;
            _dataType = PemEntityType.Unknown;
            _dataBegin = _dataEnd = false;
            
            if (_dataLines != null)
            {
                _dataLines.Clear();
                _dataLines = null;
            }
        }
    }

    public class PemFile
    {
        public string SourcePath;

        /// <summary>
        /// Counts cover only blocks classified as certificate or private key; a block with
        /// mismatched labels is stored but counted in neither.
        /// </summary>
        private int _countCertificate;
        private int _countPrivateKey;

        private List<PemPackage> _packages = new List<PemPackage>();

        public bool IsEmpty { get { return _countCertificate == 0 && _countPrivateKey == 0; } }

        public bool ContainsCertificate { get { return _countCertificate > 0; } }
        public bool ContainsPrivateKey { get { return _countPrivateKey > 0; } }

        public bool IsSingleCertificate { get { return _countCertificate == 1 && _countPrivateKey == 0; } }
        public bool IsSinglePrivateKey { get { return _countCertificate == 0 && _countPrivateKey == 1; } }
        
        /// <summary>
        /// Full means two certificates and one key, client means one of each; any other mix matches
        /// neither.
        /// </summary>
        public bool IsFullPackage { get { return _countCertificate == 2 && _countPrivateKey == 1; } }
        public bool IsClientPackage { get { return _countCertificate == 1 && _countPrivateKey == 1; } }

        public PemFile()
        {
        }
        
        /// <summary>
        /// Returns the certificate at the given zero-based position among certificates in file
        /// order, skipping other blocks, or null when the loop finds none.
        /// </summary>
        public PemPackage GetCertificate(int idx)
        {
            if (_packages != null && _packages.Count > idx && _countCertificate >= idx)
            {
                foreach (var package in _packages)
                {
                    if (package.IsCertificate)
                    {
                        if (idx > 0)
                        {
                            idx--;
                            continue;
                        }

                        return package;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same walk as GetCertificate, counting only private-key blocks.
        /// </summary>
        public PemPackage GetPrivateKey(int idx)
        {
            if (_packages != null && _packages.Count > idx && _countPrivateKey >= idx)
            {
                foreach (var package in _packages)
                {
                    if (package.IsPrivateKey)
                    {
                        if (idx > 0)
                        {
                            idx--;
                            continue;
                        }

                        return package;
                    }
                }
            }

            return null;
        }
        
        public void LoadPackage(string path)
        {
            // Loading appends to earlier loads: packages and counts are not reset, and SourcePath
            // is replaced by the latest path.
            if (_packages != null && path != null && File.Exists(path))
            {
                SourcePath = path;

                var lines = File.ReadAllLines(path);
                PemPackage package = null;

                foreach (var line in lines)
                {
                    if (package == null)
                    {
                        package = new PemPackage(this);
                    }

                    var status = package.Addline(line);

                    // A status below 1 ends the current block; a kept package is dropped from the
                    // loop variable so the next line starts a new one, while an empty one is
                    // cleared and reused.
                    if (status < 1)
                    {
                        if (!package.IsEmpty)
                        {
                            _packages.Add(package);

                            if (package.IsCertificate)
                            {
                                _countCertificate++;
                            }
                            else if (package.IsPrivateKey)
                            {
                                _countPrivateKey++;
                            }

                            package = null;
                        }
                        else
                        {
                            package.Clear();
                        }
                    }
                }

                // A trailing package that never reached an END line, or never saw a line, is empty
                // and is discarded.
                if (package != null && package.IsEmpty)
                    package.Remove();
            }
        }

        public void WriteToFile(StreamWriter w)
        {
            if (_packages != null && SourcePath != null)
            {
                foreach (var package in _packages)
                {
                    package.WriteToFile(w);
                }
            }
        }

        public void Remove()
        {
            // After removal the package list is null, so LoadPackage and WriteToFile do nothing.
            SourcePath = null;

            if (_packages != null)
            {
                foreach (var package in _packages)
                    package.Remove();
                
                _packages.Clear();
                _packages = null;
            }
        }
    }
}
