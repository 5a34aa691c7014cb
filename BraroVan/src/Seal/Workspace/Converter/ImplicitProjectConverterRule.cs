using System;
using System.Xml;

namespace Seal.Workspace.Converter
{
    /// <summary>
    /// Implicit converter rule used for Project
    /// </summary>
    internal class ImplicitProjectConverterRule: ITargetConversionRule
    {
        /// <summary>
        /// Rule for projects whose conversion needs only the pre-204 operator remap and the new
        /// version, key and target stamp.
        /// </summary>
        int _inVersion;
        string _inTarget;

        int _outVersion;
        /// <summary>
        /// Output Version to use
        /// </summary>
        public int Version
        {
            get { return _outVersion; }
        }

        string _outKey;
        /// <summary>
        /// Ouput Key to use
        /// </summary>
        public string Key
        {
            get { return _outKey; }
        }

        string _outTarget;
        /// <summary>
        /// Output Target to use
        /// </summary>
        public string Target
        {
            get { return _outTarget; }
        }

        /// <summary>
        /// True if Implicit rule (same target, different Versions)
        /// </summary>
        public bool IsImplicit { get { return _inVersion > 200 && _outVersion > 200 && _inTarget == _outTarget; } }

        /// <summary>
        /// Create a new rule with input Version -&gt; Target and output Version -&gt; Target
        /// </summary>
        public ImplicitProjectConverterRule(int inversion, string intarget, int outversion, string outkey, string outtarget)
        {
            _inVersion = inversion;
            _inTarget = intarget;

            _outVersion = outversion;
            _outKey = outkey;
            _outTarget = outtarget;
        }

        /// <summary>
        /// True if the input matches the input version/target
        /// </summary>
        public bool IsMatching(int inversion, string intarget)
        {
            // Plain string equality, so matching is case-sensitive and exact.
            return inversion == _inVersion && intarget == _inTarget;
        }

        /// <summary>
        /// True if the input matches the input/output version/target
        /// </summary>
        public bool IsMatching(int inversion, string intarget, int outversion, string outtarget)
        {
            return inversion == _inVersion && intarget == _inTarget && outversion == _outVersion && outtarget == _outTarget;
        }

        /// <summary>
        /// Convert the xml document
        /// </summary>
        public bool ConvertDocument(XmlDocument xdoc)
        {
            bool isdone = false;

            // The operator remap runs first, while the document still carries its input version
            // attributes.
            if (_inVersion < 204)
            {
                if (ConverterHelper.ApplyRule_Previous204GsmOperatorIndex(xdoc))
                {
                    isdone = true;
                }
            }

            // The target stamp always runs last, so the other rules see the document before it is
            // relabelled.
            if (ConverterHelper.ApplyRule_ChangeTarget(xdoc, _outVersion, _outKey, _outTarget))
            {
                isdone = true;
            }

            return isdone;
        }

        /// <summary>
        /// Debug
        /// </summary>
        public override string ToString()
        {
            return string.Format("ImplicitProjectConverterRule {0}:{1} --> {2}:{3}", _inVersion.ToString(), _inTarget, _outVersion.ToString(), _outTarget);
        }
    }
}
