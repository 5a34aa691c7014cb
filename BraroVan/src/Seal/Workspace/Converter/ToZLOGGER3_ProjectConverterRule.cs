using System;
using System.Xml;

namespace Seal.Workspace.Converter
{
    /// <summary>
    /// Rule used to convert any Project to a ZLOGGER3 project
    /// </summary>
    internal class ToZLOGGER3_ProjectConverterRule: ITargetConversionRule
    {
        /// <summary>
        /// Full path to ZLOGGER3: version-200 fixes, the pre-204 operator remap, model-specific
        /// renames and disables, then the target stamp.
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
        public ToZLOGGER3_ProjectConverterRule(int inversion, string intarget, int outversion, string outkey, string outtarget)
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

            // Version 200 gets both the admin and node fixes before the operator remap, because
            // all three apply to inputs below 204.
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
            // Item renames and sensitive-setting disables run only for a change of model. A
            // same-target version bump skips them.
            if (_outTarget != _inTarget)
            {
                // ZGPRS2 items are first brought to ZGPRS3 names so that the ZLOGGER3 step starts
                // from the ZGPRS3 layout. _inTarget must be non-null here.
                if (_inTarget.StartsWith("ZGPRS2"))
                {
                    if (ConverterHelper.ApplyRule_Items_ZGPRS2_to_ZGPRS3(xdoc))
                    {
                        isdone = true;
                    }
                }
                if (ConverterHelper.ApplyRule_ZGPRS3_to_ZLOGGER3(xdoc))
                {
                    isdone = true;
                }
            }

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
            return string.Format("ToZLOGGER3_ProjectConverterRule {0}:{1} --> {2}:{3}", _inVersion.ToString(), _inTarget, _outVersion.ToString(), _outTarget);
        }
    }
}
