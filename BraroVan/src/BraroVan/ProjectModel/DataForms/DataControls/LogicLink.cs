/*
 * LogicLink is a mutable record for a link between two points, with a visibility flag and an
 * integer state, and both points start at the origin.
 */
using System.Drawing;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
	internal class LogicLink
	{
		public Point StartLocation;
		public Point EndLocation;
		public bool IsVisible;
		public int State;

		public LogicLink()
		{
			StartLocation = new Point(0,0);
			EndLocation = new Point(0,0);
		}

		public LogicLink(int state)
		{
			State = state;
			StartLocation = new Point(0,0);
			EndLocation = new Point(0,0);
		}

	}
}
