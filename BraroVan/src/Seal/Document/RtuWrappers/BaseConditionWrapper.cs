/*
 * Wraps one RtuCondition so its identity can be read without null checks, and turns a chosen
 * ConditionMode into a configuration bit mask. Every descriptive property falls back to "UNDEF",
 * and Code to 255, once the condition is absent, either from construction with null or after
 * Remove. The enable and visibility switches and the assigned flag live here rather than on the
 * condition, so Clean and visibility changes leave the underlying condition untouched.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Elements;

namespace Seal.Document.RtuWrappers
{
    public class BaseConditionWrapper
    {
        private RtuCondition _condition;
        private bool _isassigned;

        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }
        
        /// <summary>
        /// A condition is visible only while it is also enabled. The setter stores just the
        /// visibility half, so a disabled condition stays hidden whatever value is assigned here.
        /// </summary>
        public bool IsVisible { get { return _isEnabled && _isVisible; } set { _isVisible = value; } }

        public bool IsStatic { get { return _condition != null && _condition.IsStatic; } }
        public bool IsAssigned { get { return _isassigned; } set { _isassigned = value; } }

        /// <summary>
        /// 255 marks a wrapper with no condition behind it.
        /// </summary>
        public uint Code { get { if (_condition != null) return _condition.Code; return 255; } }

        public string Tag { get { if (_condition != null) return _condition.Tag; return "UNDEF"; } }

        public string ClassName { get { if (_condition != null && _condition.ClassReference != null) return _condition.ClassReference.Name; return "UNDEF"; } }

        public string ObjectName { get { if (_condition != null && _condition.ObjectReference != null) return _condition.ObjectReference.Name; return "UNDEF"; } }

        public string ObjectLabel { get { if (_condition != null && _condition.ObjectReference != null) return (_condition.ObjectReference.Label); return "UNDEF"; } }

        public string ObjectDescription { get { if (_condition != null && _condition.ObjectReference != null) return (_condition.ObjectReference.Description); return "UNDEF"; } }
        
        public string Key { get { if (_condition != null) return _condition.Key; return "UNDEF"; } }

        public string Name { get { if (_condition != null) return _condition.Name; return "UNDEF"; } }

        public string ShortLabel { get { if (_condition != null) return _condition.ShortLabel; return "UNDEF"; } }
        
        public string Label { get { if (_condition != null) return _condition.Label; return "UNDEF"; } }

        public string Description { get { if (_condition != null) return _condition.Description; return "UNDEF"; } }

        private bool _isEnabled = true;
        private bool _isVisible = true;
        public BaseConditionWrapper(RtuCondition condition)
        {
            _condition = condition;
        }

        /// <summary>
        /// Builds the mask from symbols resolved by the condition's class, so a condition with a
        /// class reference must be present. Example: EntryState with IsAssigned true ORs STATE,
        /// UNDEF and ENABLE. A mode outside the five cases contributes nothing, so the result is 0
        /// or only ENABLE.
        /// </summary>
        public uint GenerateFlags(ConditionMode mode)
        {
            uint flags = 0;
            switch (mode)
            {
                case ConditionMode.IgnoreState:
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.UNDEF");
                    break;
                case ConditionMode.OnState:
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.ACTIVE");
                    break;
                case ConditionMode.EntryState:
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.STATE");
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.UNDEF");
                    break;
                case ConditionMode.Trigger:
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.TRIGGER");
                    break;
                case ConditionMode.Signal:
                    flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.SIGNAL");
                    break;
            }
            // The enable bit follows the assignment flag, so after Clean the same mode yields the
            // mask without ENABLE.
            if (_isassigned) flags |= _condition.ClassReference.GetSymbolValue("CND.CFG.ENABLE");
            return flags;
        }

        public void Clean()
        {
            _isassigned = false;
        }

        /// <summary>
        /// Drops the condition but keeps the enable, visibility and assigned flags. The descriptive
        /// properties then return their fallbacks.
        /// </summary>
        public void Remove()
        {
            _condition = null;
        }
    }
}
