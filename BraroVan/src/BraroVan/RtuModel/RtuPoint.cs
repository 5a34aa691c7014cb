/*
 * One named variable of an RTU object. It builds its identifiers and labels from the owning
 * object's name, label and index. The Id is resolved from the symbol when the point is created.
 * CreateVariable registers a static point variable under these names and keeps it as
 * VariableReference, which stays null until then.
 */
using System;
using BraroVan.ProjectModel.Points;

namespace BraroVan.RtuModel
{
    public class RtuPoint
    {
        private RtuObject _obj;
        private String _name;
        private String _symbol;
        private PointVariable _variable;
        public int Id;
        public int Index;

        public String ClassName { get { return _obj.ClassName; } }
        public RtuObject ObjectReference { get { return _obj; } }
        public String ObjectName { get { return _obj.Name; } }
        
        /// <summary>
        /// An object "DIN1" with name "TOT" gives "DIN1.TOT".
        /// </summary>
        public String VariableName { get { return _obj.Name + "." + _name; } }
        public int ObjectIndex { get { return _obj.Index; } }
        public String Symbol { get { return _symbol; } }
        public String Name { get { return _name; } }
        public String Label { get { return _obj.Label + "_" + _name; } }
        /// <summary>
        /// For an index above zero, "STS" and "VAL" take the object's label, and any other name
        /// gets the index appended ("TOT" at index 3 gives "TOT3"). For an index of zero or below,
        /// the bare name is used.
        /// </summary>
        public String VariableLabel { get 
        {
            if (_obj.Index > 0)
            {
                if ((_name == "STS") || (_name == "VAL"))
                {
                    return _obj.Label;
                }
                else
                {
                    return _name + _obj.Index;
                }
            }
            else
            {
                return _name;
            }
        } }
        public String Description { get { return "Variable " + _name + " " + _obj.Description; } }
        public Boolean IsStatic { get { return _obj.IsStatic; } }
        public PointVariable VariableReference { get { return _variable; } }


        public RtuPoint(RtuObject obj, int idx, String name, String symbol)
        {
            _obj = obj;
            // The first character of name is dropped, so "xVAL" becomes "VAL". An empty name
            // throws.
            _name = name.Substring(1);            
            _symbol = symbol;
            Index = idx;
            Id = _obj.Manager.GetSymbolValueS32(symbol);
        }

        public void CreateVariable(String typlabel, String unit, PointValueTypeId valtyp, PointLogTypeId logtyp)
        {
            _variable = _obj.Manager.Project.PointModel.CreateStaticVariable(typlabel, VariableName, Label, Description, VariableLabel, unit, valtyp, logtyp);
        }

        public void CreateVariable(String typlabel, String unit, PointValueTypeId valtyp, PointLogTypeId logtyp,PointVariable parent)
        {
            _variable = _obj.Manager.Project.PointModel.CreateStaticVariable(typlabel, VariableName, Label, Description, VariableLabel, unit, valtyp, logtyp,parent);
        }
    }   
}
