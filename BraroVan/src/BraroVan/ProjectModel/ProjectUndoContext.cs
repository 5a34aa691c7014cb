/*
 * ProjectUndoContext holds an XmlDocument context together with flags and a message. The second
 * constructor sets confirmation to true for both undo and redo.
 */
using System.Xml;

namespace BraroVan.ProjectModel
{
	public class ProjectUndoContext
	{
		public bool IsToConfirmUndo;
		public bool IsToConfirmRedo;
		public string ConfirmMessage;
		public XmlDocument Context;
		//-------------------------------------------
		public ProjectUndoContext(XmlDocument xdoc)
		{
			Context = xdoc;
		}
		//-------------------------------------------
		public ProjectUndoContext(XmlDocument xdoc, string msg)
		{
			IsToConfirmUndo = true;
			IsToConfirmRedo = true;
			ConfirmMessage = msg;
			Context = xdoc;
		}
	}
}
