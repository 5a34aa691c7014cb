/*
 * Base for wrappers that pair one RtuObject with a TargetRtuWrapper and expose the object's
 * actions, conditions and points as wrapper lists for tag and flag generation. The protected
 * append helpers create child wrappers from the object and register each one both in the local
 * list and with the target. A child can then be found locally by key or through the target by
 * name. Local lookups by key scan the lists and return the first match, or null or 0 when nothing
 * matches or the list was never built. The generation methods are empty hooks here, while Clean
 * and Remove reset the assignment and discard the object and child lists.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Drawing.Design;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Elements;
using Seal.Document.Variables;

namespace Seal.Document.RtuWrappers
{
    public class BaseElementWrapper
    {
        /// <summary>
        /// Global lookups and registration of child wrappers go through the target; when it is null
        /// the global lookups return null.
        /// </summary>
        protected TargetRtuWrapper _target;
        protected RtuObject _object;
        protected bool _isAssigned;
        /// <summary>
        /// The child lists stay null until an append helper fills them, and every method that reads
        /// them checks for null first.
        /// </summary>
        protected List<BaseActionWrapper> _actions;
        protected List<BaseConditionWrapper> _conditions;
        protected List<BasePointWrapper> _points;

        public bool IsAssigned { get { return _isAssigned; } set { _isAssigned = value; } }
        /// <summary>
        /// Static objects count as assigned from construction and keep that state through Clean.
        /// </summary>
        public bool IsStatic { get { return _object != null && _object.ClassReference.IsStatic; } }
        protected bool _isVisible = true;
        public bool IsVisible { get { return _isVisible; } }

        /// <summary>
        /// -1 marks a wrapper with no object.
        /// </summary>
        public int Index { get { if (_object != null) return _object.Index; return -1; } }
        public string TypeName { get { if (_object != null) return _object.ClassReference.Name; return "UNDEF"; } }
        public string Name { get { if (_object != null) return _object.Name; return "UNDEF"; } }
        public string Label { get { if (_object != null) return _object.Label; return "UNDEF"; } }
        public string Description { get { if (_object != null) return _object.Description; return "UNDEF"; } }

        /// <summary>
        /// A null object leaves _object null and IsAssigned false, so the descriptive properties
        /// return their fallbacks. Otherwise an object of a static class starts out assigned.
        /// </summary>
        public BaseElementWrapper(TargetRtuWrapper target, RtuObject obj)
        {
            _target = target;
            if(obj != null)
            {
                _object = obj;
                _isAssigned = _object.ClassReference.IsStatic;
            }
        }

        public BaseActionWrapper GetGlobalActionWrapper(string name)
        {
            if (_target != null) return _target.GetActionWrapper(name);
            return null;
        }
        /// <summary>
        /// Builds the action name from the object name and key with DataHelper.StringElementName
        /// and looks it up on the target, where appendActions registers wrappers.
        /// </summary>
        public BaseActionWrapper GetGlobalActionWrapper(string objname, string key)
        {
            if (_target != null) return _target.GetActionWrapper(DataHelper.StringElementName(objname, key));
            return null;
        }
        public BaseActionWrapper GetGlobalActionWrapper(string classname, int idx, string key)
        {
            if (_target != null) return _target.GetActionWrapper(DataHelper.StringElementName(classname, idx, key));
            return null;
        }

        /// <summary>
        /// Linear scan of this element's own actions by key. The first match wins, so a later
        /// action with the same key is never reached.
        /// </summary>
        public BaseActionWrapper GetActionWrapper(string key)
        {
            if (_actions != null)
            {
                foreach(BaseActionWrapper action in _actions)
                {
                    if (action.Key == key) return action;   
                }
            }
            return null;
        }

        /// <summary>
        /// Like the local variant, an unknown name returns 0 when the target has no wrapper
        /// for it.
        /// </summary>
        public uint GetGlobalActionCode(string name)
        {
            BaseActionWrapper wrapper = GetGlobalActionWrapper(name);
            if (wrapper != null) return wrapper.GetCode();
            return 0;
        }

        /// <summary>
        /// Same scan as GetActionWrapper, but returns the action's code. It returns 0 when the list
        /// is absent or no key matches.
        /// </summary>
        public uint GetActionCode(string key)
        {
            if (_actions != null)
            {
                foreach (BaseActionWrapper action in _actions)
                {
                    if (action.Key == key) return action.GetCode();
                }
            }
            return 0;
        }

        public BaseConditionWrapper GetCondition(string key)
        {
            if (_conditions != null)
            {
                foreach (BaseConditionWrapper condition in _conditions)
                {
                    if (condition.Key == key) return condition;
                }
            }
            return null;
        }

        public BasePointWrapper GetGlobalPoint(string name)
        {
            if (_target != null) return _target.GetPointWrapper(name);
            return null;
        }

        public BasePointWrapper GetPoint(string key)
        {
            if (_points != null)
            {
                foreach (BasePointWrapper point in _points)
                {
                    if (point.Key == key) return point;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the variable of the first point with this key. It returns null when no point
        /// matches or the point has no variable attached yet.
        /// </summary>
        public VariableReference GetPointVariable(string key)
        {
            if (_points != null)
            {
                foreach (BasePointWrapper point in _points)
                {
                    if (point.Key == key) return point.Variable;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the lookups, this does not stop at the first match: every point with this key
        /// gets the units. Inside SetValueUnits, points without a variable are skipped.
        /// </summary>
        public void SetPointVariableValueUnits(string key, int decimals, string unit)
        {
            if (_points != null)
            {
                foreach (BasePointWrapper point in _points)
                {
                    if (point.Key == key)
                    {
                        point.SetValueUnits(decimals, unit);
                    }
                }
            }
        }

        /// <summary>
        /// Each GetTag overload hands the field path to the object's GetFieldTagName and returns
        /// null when the wrapper has no object. Callers must handle null before building tags from
        /// the result.
        /// </summary>
        public string GetTag(string name)
        {
            if (_object != null) return _object.GetFieldTagName(name);
            return null;
        }

        public string GetTag(string name, int idx)
        {
            if (_object != null) return _object.GetFieldTagName(name, idx);
            return null;
        }

        public string GetTag(string name, int idx1, int idx2)
        {
            if (_object != null) return _object.GetFieldTagName(name, idx1, idx2);
            return null;
        }

        public string GetTag(string name, string subname)
        {
            if (_object != null) return _object.GetFieldTagName(name, subname);
            return null;
        }

        public string GetTag(string name, int idx, string subname)
        {
            if (_object != null) return _object.GetFieldTagName(name, idx, subname);
            return null;
        }
        
        public string GetTag(string name, string subname, string subsubname)
        {
            if (_object != null) return _object.GetFieldTagName(name, subname, subsubname);
            return null;
        }

        public string GetTag(string name, int idx, string subname, int subidx, string subsubname)
        {
            if (_object != null) return _object.GetFieldTagName(name, idx, subname, subidx, subsubname);
            return null;
        }

        /// <summary>
        /// Sets the symbol's bits when value is true and clears them otherwise, leaving the other
        /// bits unchanged. Example: if the symbol resolves to 0x4, flags 0x3 become 0x7 for true,
        /// and flags 0x7 become 0x3 for false. An object is required, because the symbol is
        /// resolved through it.
        /// </summary>
        public uint AddFlag(uint flags, bool value, string symbol)
        {
            if (value) flags |= _object.GetSymbolValue(symbol); else flags &= ~_object.GetSymbolValue(symbol);
            return flags;
        }

        /// <summary>
        /// Applies the same set-or-clear rule, with the boolean read from the parameter list by
        /// name. The overloads below read an indexed element or a subfield of that parameter
        /// instead.
        /// </summary>
        public uint AddFlag(uint flags, ElementDataParamList parms, string name, string symbol)
        {
            if (parms.GetValueBoolean(name)) 
                flags |= _object.GetSymbolValue(symbol); 
            else flags &= ~_object.GetSymbolValue(symbol);
            return flags;
        }

        public uint AddFlag(uint flags, ElementDataParamList parms, string name, int idx, string symbol)
        {
            if (parms.GetValueBoolean(name, idx)) 
                flags |= _object.GetSymbolValue(symbol); 
            else flags &= ~_object.GetSymbolValue(symbol);
            return flags;
        }

        public uint AddFlag(uint flags, ElementDataParamList parms, string name, int idx, string subname, string symbol)
        {
            if (parms.GetValueBoolean(name, idx, subname))
                flags |= _object.GetSymbolValue(symbol);
            else flags &= ~_object.GetSymbolValue(symbol);
            return flags;
        }

        /// <summary>
        /// The base versions of the three generation hooks do nothing, so an element that does not
        /// override them emits no tags.
        /// </summary>
        public virtual void GenerateDefaultTags(ProjectBuild build)
        {
        }

        public virtual void GenerateEmptyTags(ProjectBuild build)
        {
        }

        public virtual void GenerateTags(ProjectBuild build, IElementData data)
        {
        }
        
        /// <summary>
        /// Static objects stay assigned across Clean; only non-static ones are reset. An object
        /// must be present, because its class is read without a null check.
        /// </summary>
        public virtual void Clean()
        {
            if (!_object.ClassReference.IsStatic)
            {
                _isAssigned = false;
            }
        }

        /// <summary>
        /// Drops the object and empties the child lists here. Wrappers already registered with the
        /// target by the append helpers are not removed from the target by this method.
        /// </summary>
        public virtual void Remove()
        {
            _object = null;
            if (_actions != null)
            {
                _actions.Clear();
                _actions = null;
            }
            if (_conditions != null)
            {
                _conditions.Clear();
                _conditions = null;
            }
            if (_points != null)
            {
                _points.Clear();
                _points = null;
            }
        }

        /// <summary>
        /// Each assert helper passes a category label, the name being checked and the lookup result
        /// to WorkspaceManager.Assert. assertAction checks this element's action wrappers.
        /// assertCondition, assertPoint, assertFlag, assertEnum and assertTag check the underlying
        /// object itself, so they can pass before the matching append call.
        /// </summary>
        protected void assertGlobalAction(string name)
        {
            WorkspaceManager.Assert("Global Action", name, GetGlobalActionWrapper(name));
        }

        protected void assertAction(string name)
        {
            WorkspaceManager.Assert("Action", name, GetActionWrapper(name));
        }

        protected void assertCondition(string name)
        {
            WorkspaceManager.Assert("Condition", name, _object.ExistsCondition(name));
        }

        protected void assertPoint(string key)
        {
            WorkspaceManager.Assert("Point", key, _object.ExistsPoint(key));
        }

        protected void assertFlag(string symbol)
        {
            WorkspaceManager.Assert("Flag", symbol, _object.ExistsSymbolValue(symbol));
        }

        protected void assertEnum(string symbol)
        {
            WorkspaceManager.Assert("Enum", symbol, _object.ExistsSymbolValue(symbol));
        }

        protected void assertTag(string key)
        {
            WorkspaceManager.Assert("Tag", key, _object.ExistsTag(key));
        }

        protected void assertTag(string key, int idx, string subkey)
        {
            WorkspaceManager.Assert("Tag", DataHelper.StringElementName(key, idx, subkey), _object.ExistsTag(key, idx, subkey));
        }

        protected void assertTag(string key, string subkey)
        {
            WorkspaceManager.Assert("Tag", DataHelper.StringElementName(key, subkey), _object.ExistsTag(key, subkey));
        }

        protected void assertObjectReference(string name)
        {
            // Resolves the name as an element wrapper on the target, labelled with this object's
            // name.
            WorkspaceManager.Assert(_object.Name + " Reference To", name, _target.GetElementWrapper(name));
        }

        /// <summary>
        /// Sets visibility on every child. The condition and point IsVisible getters also require
        /// IsEnabled, so a disabled condition or point stays hidden even when enable is true.
        /// </summary>
        protected void updateVisible(bool enable)
        {
            if (_conditions != null && _conditions.Count > 0)
            {
                foreach (BaseConditionWrapper condition in _conditions) condition.IsVisible = enable;
            }
            if (_points != null && _points.Count > 0)
            {
                foreach (BasePointWrapper point in _points) point.IsVisible = enable;
            }
            if (_actions != null && _actions.Count > 0)
            {
                foreach (BaseActionWrapper action in _actions) action.IsVisible = enable;
            }

        }

        /// <summary>
        /// Creates the list only when it is absent, so repeated calls add further wrappers for the
        /// same actions rather than replacing them.
        /// </summary>
        protected void appendActions()
        {
            if (_object.Actions != null && _object.Actions.Count > 0)
            {
                if (_actions == null) _actions = new List<BaseActionWrapper>();
                foreach (RtuAction action in _object.Actions)
                {
                    BaseActionWrapper wrapper = new BaseActionWrapper(action);
                    _target.AddActionWrapper(wrapper);
                    _actions.Add(wrapper);
                }
            }
        }

        protected void appendConditions()
        {
            if (_object.Conditions != null && _object.Conditions.Count > 0)
            {
                // Unlike appendActions, this always starts a new list. A second call therefore
                // replaces the local conditions, while the wrappers from the first call stay
                // registered with the target.
                _conditions = new List<BaseConditionWrapper>();
                foreach (RtuCondition condition in _object.Conditions)
                {
                    BaseConditionWrapper wrapper = new BaseConditionWrapper(condition);
                    _target.AddConditionWrapper(wrapper);
                    _conditions.Add(wrapper);
                }
            }
        }


        /// <summary>
        /// Changes only the first condition with this key; an unknown key is silently ignored.
        /// </summary>
        protected void enableCondition(string key, bool enable)
        {
            if (_conditions != null && _conditions.Count > 0)
            {
                foreach (BaseConditionWrapper condition in _conditions)
                {
                    if (condition.Key == key)
                    {
                        condition.IsEnabled = enable;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a wrapper only for points whose key matches, and for all of them if several share
        /// the key. The list is created lazily, so calls for different keys accumulate.
        /// </summary>
        protected void appendPoint(string key, int decimals, string unit)
        {
            if (_object.Points != null && _object.Points.Count > 0)
            {
                if (_points == null) _points = new List<BasePointWrapper>();
                foreach (RtuPoint point in _object.Points)
                {
                    if (point.Key == key)
                    {
                        BasePointWrapper wrapper = new BasePointWrapper(point, decimals, unit);
                        _target.AddPointWrapper(wrapper);
                        _points.Add(wrapper);
                    }
                }
            }
        }

        protected bool existsCondition(string name)
        {
            return _object.ExistsCondition(name);
        }

        protected bool existsPoint(string key)
        {
            return _object.ExistsPoint(key);
        }

        /// <summary>
        /// Wraps every point with the same default decimals and unit. Like appendConditions, it
        /// replaces any list built earlier, including points added by appendPoint.
        /// </summary>
        protected void appendPoints(int decimals, string unit)
        {
            if (_object.Points != null && _object.Points.Count > 0)
            {
                _points = new List<BasePointWrapper>();
                foreach (RtuPoint point in _object.Points)
                {
                    BasePointWrapper wrapper = new BasePointWrapper(point, decimals, unit);
                    _target.AddPointWrapper(wrapper);
                    _points.Add(wrapper);
                }
            }
        }

        /// <summary>
        /// Returns the number of subfields under the named field, or 0 when there is no object or
        /// no field with that name.
        /// </summary>
        protected int getFieldCount(string name)
        {
            if (_object != null)
            {
                RtuField field = _object.GetField(name);
                if (field != null) return field.Fields.Count;
            }
            return 0;
        }
    }
}
