/*
 * Wraps an RtuAction for display and code lookup, adding its own enabled and visible switches.
 * Each accessor guards against a null action, returning "UNDEF" for text, false for IsStatic and 0
 * for codes, so a wrapper built without an action can still be listed.
 */
using Seal.Elements;
using Seal.Rtu;
using System;

namespace Seal.Document.RtuWrappers
{
    public class BaseActionWrapper
    {
        private RtuAction _action;
        private bool _isEnabled = true;
        private bool _isVisible = true;
        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }
        /// <summary>
        /// Visibility needs both switches: setting IsVisible true on a disabled wrapper still reads
        /// false, and the stored visible value shows again once IsEnabled is set back to true.
        /// </summary>
        public bool IsVisible { get { return _isEnabled && _isVisible; } set { _isVisible = value; } }
        /// <summary>
        /// True only when an action exists and reports itself executable.
        /// </summary>
        public bool IsStatic { get { return _action != null && _action.IsExecutable; } }
        public string Key { get { if (_action != null) return _action.Key; else return "UNDEF"; } }
        public string ClassName { get { if (_action != null && _action.ClassReference != null) return _action.ClassReference.Name; else return "UNDEF"; } }
        public string ClassLabel { get { if (_action != null && _action.ClassReference != null) return _action.ClassReference.Label; else return "UNDEF"; } }
        /// <summary>
        /// Group properties prefer the action's object reference and fall back to its class
        /// reference when there is no object reference.
        /// </summary>
        public string GroupName { get { if (_action != null) { if (_action.ObjectReference != null) return _action.ObjectReference.Name; else return _action.ClassReference.Name; } else return "UNDEF"; } }
        public string GroupLabel { get { if (_action != null) { if (_action.ObjectReference != null) return _action.ObjectReference.Label; else return _action.ClassReference.Label; } else return "UNDEF"; } }
        public string GroupDescription { get { if (_action != null) { if (_action.ObjectReference != null) return _action.ObjectReference.Description; else return _action.ClassReference.Description; } else return "UNDEF"; } }
        public string Name { get { if (_action != null) return _action.Name; else return "UNDEF"; } }
        public string Label { get { if (_action != null) return _action.Label; else return "UNDEF"; } }
        public string Description { get { if (_action != null) return _action.Description; else return "UNDEF"; } }
        public BaseActionWrapper(RtuAction action)
        {
            _action = action;
        }
        /// <summary>
        /// The three overloads hand their index arguments to the action unchanged and in the same
        /// order; with no action each returns 0.
        /// </summary>
        public UInt32 GetCode()
        {
            if (_action != null) return _action.GetCode();
            return 0;
        }
        public UInt32 GetCode(UInt32 idx)
        {
            if (_action != null) return _action.GetCode(idx);
            return 0;
        }
        public UInt32 GetCode(UInt32 idx2, UInt32 idx1)
        {
            if (_action != null) return _action.GetCode(idx2, idx1);
            return 0;
        }
    }
}
