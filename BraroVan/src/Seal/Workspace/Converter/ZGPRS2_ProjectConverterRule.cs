using System;
using System.Linq;
using System.Xml;

namespace Seal.Workspace.Converter
{
    /// <summary>
    /// Rule used to convert any Project from a ZGPRS2 target
    /// </summary>
    internal class ZGPRS2_ProjectConverterRule: ITargetConversionRule
    {
        /// <summary>
        /// Conversion rule for a ZGPRS2 input to either another version of ZGPRS2 or a different
        /// target.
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
        public ZGPRS2_ProjectConverterRule(int inversion, string intarget, int outversion, string outkey, string outtarget)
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

            if (_inVersion < 204)
            {
                if (_inVersion == 200)
                {
                    if (ConverterHelper.ApplyRule_Admin_200(xdoc))
                    {
                        isdone = true;
                    }
                    if (ConverterHelper.ApplyRule_Nodes_200(xdoc))
                    {
                        isdone = true;
                    }
                }
                if (ConverterHelper.ApplyRule_Previous204GsmOperatorIndex(xdoc))
                {
                    isdone = true;
                }
            }
            // Moving to another target uses the COM and LOG renames to ZGPRS3. Staying on ZGPRS2
            // uses only the COM retries rename. Exactly one of the two runs.
            if (_outTarget != _inTarget)
            {
                if (ConverterHelper.ApplyRule_Items_ZGPRS2_to_ZGPRS3(xdoc))
                {
                    isdone = true;
                }
            }
            else if (ConverterHelper.ApplyRule_Items_ZGPRS2(xdoc))
            {
                isdone = true;
            }

            // The stamp comes last so the rules above act on the unconverted document.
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
            return string.Format("{0}:{1} --> {2}:{3}", _inVersion.ToString(), _inTarget, _outVersion.ToString(), _outTarget);
        }
    }
}
