/*
 * Each UserGroup takes a one-bit flag and a running index from static counters that all instances
 * share. The group whose flag equals AdminModelManager.ExecFlag reports IsAdmin. A group is built
 * either from arguments or from a GROUP XML element, and WriteToXml writes it back as GROUP. In a
 * DataGridView, each row's Tag points back to its group. Calling ResetFlags and then UpdateFlags
 * on each group reassigns the bits, so each group's bit depends on the order of those calls.
 */
using System.Windows.Forms;
using System.Xml;

namespace BraroVan.ProjectModel.Admins
{
	public class UserGroup
	{
		#region STATIC VARIABLES

		private static int _nextIdx = 0;

		/// <summary>
		/// Doubles for each new group (1, 2, 4, ...), so each flag has a single set bit for the
		/// first 32 groups after a reset.
		/// </summary>
		private static uint _nextFlag = 1;

		#endregion STATIC VARIABLES

		#region GLOBAL VARIABLES

		private uint _flag;

		private AdminModelManager _mngr;

		#endregion GLOBAL VARIABLES

		#region PROPERTIES

		private int _idx = -1;

		public static int nextIdx
		{
			set { _nextIdx = value; }
		}

		private bool _isLocked = false;

		private bool _isExec = false;

		private string _name;

		private string _label;

		private string _description;

		#endregion PROPERTIES

		#region CONSTRUCTORS

		public UserGroup(AdminModelManager mngr, string label, string description)
		{
			// With a null manager every field keeps its default (index -1, null name, flag 0), and
			// the static counters do not move.
			if (mngr != null)
			{
				this._mngr = mngr;

				this._flag = _nextFlag;
				this._isExec = (this._flag == AdminModelManager.ExecFlag);
				// The shift comes after the assignment so that the next group gets the next bit.
				_nextFlag <<= 1;

				// The name comes from the index, so index 3 gives "USR.GRP.3".
				this._idx = _nextIdx++;
				this._name = "USR.GRP." + this._idx;
				this._label = label;
				this._description = description;
				this._isLocked = false;
			}
		}

		public UserGroup(AdminModelManager mngr, bool locked, string label, string description)
		{
			if (mngr != null)
			{
				this._mngr = mngr;

				this._flag = _nextFlag;
				this._isExec = (this._flag == AdminModelManager.ExecFlag);
				_nextFlag <<= 1;

				this._idx = _nextIdx++;
				this._name = "USR.GRP." + this._idx;
				this._label = label;
				this._description = description;
				this._isLocked = locked;
			}
		}

		public UserGroup(AdminModelManager mngr, XmlNode xml)
		{
			if (mngr != null && xml != null)
			{
				this._mngr = mngr;

				XmlElement xmlel = xml as XmlElement;

				// The flag is never read from XML; groups get their bits in load order.
				this._flag = _nextFlag;
				this._isExec = (this._flag == AdminModelManager.ExecFlag);
				_nextFlag <<= 1;

				XmlAttribute attr = xmlel.Attributes["Name"];
				if (attr != null)
				{
					this._name = attr.Value;
					if (this._name != null && this._name != string.Empty)
					{
						// recover index from name " --> USR.GRP.## <-- "
						string[] istr = this._name.Split(new char[] { '.' });
						int tidx;
						// For "USR.GRP.12", Split gives {"USR","GRP","12"}, so the index is 12 and
						// _nextIdx rises to at least 13, which keeps later groups from reusing 12.
						// If the last part is not numeric, the index stays -1.
						if ((istr.Length > 1) && int.TryParse(istr[istr.Length - 1], out tidx))
						{
							this._idx = tidx;
							if (tidx >= _nextIdx)
								_nextIdx = tidx + 1;
						}
					}
				}
				else
				{
					this._idx = _nextIdx++;
					this._name = "USR.GRP." + this._idx;
				}

				attr = xmlel.Attributes["Label"];
				if (attr != null)
					this._label = attr.Value;

				attr = xmlel.Attributes["Lock"];
				if (attr != null)
					this._isLocked = DataHelper.ParseBoolean(attr.Value);

				XmlNodeList xlist = xmlel.GetElementsByTagName("DESCRIPTION");
				// Only the first DESCRIPTION descendant is used, and the XmlNodeList indexer gives
				// null when there is none.
				if (xlist != null && xlist[0] != null)
					this._description = xlist[0].InnerText;
			}
		}

		#endregion CONSTRUCTORS

		#region PROPERTIES

		public uint Flag
		{
			get { return _flag; }
		}

		public bool IsLocked
		{
			get { return this._isLocked; }
		}

		public bool IsAdmin
		{
			get { return this._isExec; }
		}

		public string Name
		{
			get { return this._name; }
		}

		public string Label
		{
			get
			{
				return this._label;
			}
			set
			{
				this._label = value;
			}
		}

		public string ShortDescription
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}

		public string LongDescription
		{
			get
			{
				// The flag as eight hex digits after a line break, so flag 4 gives "\r\n00000004".
				return "\r\n" + this._flag.ToString("X8");
			}
		}

		#endregion PROPERTIES

		#region STATIC METHODS

		public static void ResetIndexes()
		{
			_nextIdx = 0;
			_nextFlag = 1;
		}

		/// <summary>
		/// Keeps the index counter so names stay the same while UpdateFlags hands out bits again
		/// from 1.
		/// </summary>
		public static void ResetFlags()
		{
			_nextFlag = 1;
		}

		#endregion STATIC METHODS		
		
		#region PUBLIC METHODS

		public void UpdateFlags()
		{
			// _isExec is recomputed so IsAdmin follows the newly assigned flag.
			this._flag = _nextFlag;
			this._isExec = (this._flag == AdminModelManager.ExecFlag);
			_nextFlag <<= 1;
		}

		public void AddToGridView(DataGridView gridview)
		{
			int idx = gridview.Rows.Add();
			gridview.Rows[idx].Tag = this;

			this.updateGridViewRow(gridview, idx);
		}

		public void UpdateGridViewRow(DataGridView gridview, int idx)
		{
			// ReMap pointers to object in table
			gridview.Rows[idx].Tag = this;

			this.updateGridViewRow(gridview, idx);
		}

		public void WriteToXml(XmlNode xml)
		{
			// A group with a null label, such as one after Remove, is not written.
			if (xml != null && this._label != null)
			{
				XmlDocument xmldoc = xml.OwnerDocument;

				XmlElement xmlel = xmldoc.CreateElement("GROUP");
				XmlNode xm = xmlel;

				XmlAttribute attr = xmldoc.CreateAttribute("Name");
				attr.Value = this._name;
				xmlel.Attributes.Append(attr);

				attr = xmldoc.CreateAttribute("Label");
				attr.Value = this._label;
				xmlel.Attributes.Append(attr);

				attr = xmldoc.CreateAttribute("Lock");
				attr.Value = DataHelper.ParamBoolean(this._isLocked);
				xmlel.Attributes.Append(attr);
				
				if (this._description != null)
				{
					XmlElement xmln = xmldoc.CreateElement("DESCRIPTION");
					xmln.InnerText = this._description;
					xm.AppendChild(xmln);
				}

				xml.AppendChild(xm);
			}
		}

		/// <summary>
		/// Rimuove le risorse
		/// </summary>
		public void Remove()
		{
			this._mngr = null;
			this._name = null;
			this._label = null;
			this._description = null;
			// The static counters are left as they are, so this bit is not handed out again until
			// a reset.
			this._flag = 0;
		}

		#endregion PUBLIC METHODS

		#region PRIVATE METHODS

		/// <summary>
		/// Needs at least three columns. Row index 0 shows "1", then the label, then the
		/// description.
		/// </summary>
		private void updateGridViewRow(DataGridView gridview, int idx)
		{
			// Visualizza con offset +1 (per partire da 001 anziché da 000)
			int nidx = idx + 1;

			gridview.Rows[idx].Cells[0].Value = nidx.ToString();
			gridview.Rows[idx].Cells[1].Value = this._label;
			gridview.Rows[idx].Cells[2].Value = this._description;
		}

		#endregion PRIVATE METHODS
	}
}
