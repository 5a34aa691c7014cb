/*
 * Represents one numbered instance of an RTU class and owns its points, conditions and actions.
 * Each Add method creates the child with a back-reference to this object and registers it both in
 * the local list and with the shared RtuModelManager. Index 0 marks the unnumbered instance:
 * Label, Description and DataName then use the class values alone, while higher indexes append the
 * number. UpdateData looks up project data under the same name DataName builds, so it must run
 * again if Index changes.
 */
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;
using System.Collections.Generic;

namespace BraroVan.RtuModel
{
    public class RtuObject
    {
        private RtuModelManager _mngr;
        private RtuClass _cls;
        private List<RtuCondition> _conditions;
        private List<RtuAction> _actions;
        private List<RtuPoint> _points;

        public int Index;
        public string Name;

        private IProjectData _data;

        public string Label
        {
            get
            {
                // No separator is added: class label AI gives AI at Index 0 and AI3 at Index 3.
                if (Index == 0)
                {
                    return _cls.Label;
                }

                return _cls.Label + Index.ToString();
            }
        }

        public string Description
        {
            get 
            {
                if (Index == 0)
                {
                    // Index 0 puts the class label before the description; numbered objects drop
                    // the label and append the index, so description Input with Index 2 gives
                    // "Input 2".
                    return _cls.Label + " " + _cls.Description;
                }
                
                return _cls.Description + " " + Index.ToString();
            }
        }

        public bool IsStatic
        {
            get
            {
                return _cls.IsStatic;
            }
        }

        public string ClassName
        {
            get
            {
                return _cls.Name;
            }
        }

        public string DataName
        {
            get
            {
                if (Index == 0)
                {
                    return _cls.DataName;
                }

                // Numbered names use a dot, so class data name x with Index 2 gives x.2;
                // UpdateData builds the same string.
                return _cls.DataName + "." + Index.ToString();
            }
        }

        public List<RtuPoint> Points
        {
            get
            {
                return _points;
            }
        }

        public IProjectData Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        public RtuModelManager Manager
        {
            get
            {
                return _mngr;
            }
        }

        public RtuObject(RtuModelManager mngr, RtuClass cls, string name, int idx)
        {
            _mngr = mngr;
            _cls = cls;
            _conditions = new List<RtuCondition>();
            _actions = new List<RtuAction>();
            _points = new List<RtuPoint>();
            Index = idx;
            Name = name;
        }

        public void AddPoint(string name, string symbol)
        {
            // The new point's index is the current count, so points are numbered 0, 1, 2 in the
            // order they are added, which matches their position in _points.
            RtuPoint npoint = new RtuPoint(this, _points.Count, name, symbol);
            _points.Add(npoint);
            _mngr.AddPoint(npoint);
        }

        public void CreatePointVariable(string name, string typlabel, string unit, PointValueTypeId valtyp, PointLogTypeId logtyp)
        {
            // Only the first point with a matching name gets a variable; if no name matches,
            // nothing happens.
            foreach (RtuPoint point in _points)
            {
                if(point.Name == name)
                {
                    point.CreateVariable(typlabel, unit, valtyp, logtyp);
                    break;
                }
            }
        }

        public void CreatePointVariable(string name, string typlabel, string unit, PointValueTypeId valtyp, PointLogTypeId logtyp, string parentname)
        {
            // The parent is found by parentname first, and its VariableReference is handed to the
            // new variable. If either name has no match, nothing is created.
            foreach (RtuPoint parent in _points)
            {
                if (parent.Name == parentname)
                {
                    foreach (RtuPoint point in _points)
                    {
                        if (point.Name == name)
                        {
                            point.CreateVariable(typlabel, unit, valtyp, logtyp, parent.VariableReference);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        public RtuPoint GetPoint(int idx)
        {
            if (_points != null)
            {
                // Only the upper bound is checked; a negative idx reaches the list indexer, which
                // throws.
                if (idx < _points.Count)
                {
                    return _points[idx];
                }
            }
            return null;
        }

        public PointVariable GetPointVariable(int idx)
        {
            if (_points != null)
            {
                if (idx < _points.Count)
                {
                    return _points[idx].VariableReference;
                }
            }
            return null;
        }

        public PointVariable GetPointVariable(string name)
        {
            foreach (RtuPoint point in _points)
            {
                if (point.Name == name)
                {
                    return point.VariableReference;
                }
            }
            return null;
        }

        public PointVariable GetPointVariableFromSymbol(string symbol)
        {
            // The lookup goes through the manager by symbol instead of searching this object's own
            // point list.
            return _mngr.GetPointVariable(symbol);
        }

        public void AddCondition(string name, string symbol)
        {
            // Conditions are numbered by the current count, as points are, and receive both the
            // manager and this object.
            RtuCondition ncond = new RtuCondition(_mngr, this, _conditions.Count, name, symbol);
            _conditions.Add(ncond);
            _mngr.AddCondition(ncond);
        }

        public void ClearAssignedConditions()
        {
            foreach (RtuCondition condition in _conditions)
            {
                condition.IsAssigned = false;
            }
        }

        public RtuCondition GetCondition(string name)
        {
            foreach (RtuCondition condition in _conditions)
            {
                if (condition.Name == name)
                {
                    return condition;
                }
            }
            return null;
        }

        public void AddAction(string name, uint value)
        {
            // Unlike points and conditions, actions get no position index; only the name and value
            // are stored with them.
            RtuAction naction = new RtuAction(_mngr, this, name, value);
            _actions.Add(naction);
            _mngr.AddAction(naction);
        }

        public void UpdateData()
        {
            // Data is overwritten with whatever the project returns for the current DataName,
            // including the result for a name it does not know.
            if (Index == 0)
            {
                _data = _mngr.Project.GetData(_cls.DataName);
            }
            else
            {
                _data = _mngr.Project.GetData(_cls.DataName + "." + Index.ToString());
            }
        }
    }
}
