/*
 * Represents one named condition of an RtuObject. Class name, object name, index and static flag
 * come from that object, and the numeric Id is looked up once, in the constructor, from the symbol
 * through the model manager.
 */
using System;

namespace BraroVan.RtuModel
{
    public class RtuCondition
    {
		private RtuModelManager _mngr;
		private RtuObject _obj;

		private string _name;
		private string _symbol;

		public int Id;
		public int Index;
		public bool IsAssigned;
		public bool IsTrigger;

		public string ClassName
		{
			get { return _obj.ClassName; }
		}

		public RtuObject ObjectReference
		{
			get { return _obj; }
		}

		public string ObjectName
		{
			get { return _obj.Name; }
		}

		public int ObjectIndex
		{
			get { return _obj.Index; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Symbol
		{
			get { return _symbol; }
		}

		public string Label
		{
			get { return _obj.Name + " " + _name; }
		}

		public bool IsStatic
		{
			get { return _obj.IsStatic; }
		}

		public RtuCondition(RtuModelManager mngr, RtuObject obj, int idx, string name, string symbol)
		{
			_mngr = mngr;
			_obj = obj;

			// The first character of name is dropped, so name must be non-empty. Label joins the
			// object's name and this trimmed name with a space.
			_name = name.Substring(1);
			_symbol = symbol;

			Index = idx;

			Id = _mngr.GetSymbolValueS32(symbol);
		}
	}
}
