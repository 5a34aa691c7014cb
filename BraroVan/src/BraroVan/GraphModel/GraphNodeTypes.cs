/*
 * Link states a graph node can hold (none, out, in or both), plus the node update event signature.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BraroVan.GraphModel
{
    public enum GraphNodeLinkState
    {
        Unlink,
        LinkOut,
        LinkIn,
        LinkInOut,
    }

    public delegate void GraphNodeUpdateEventHandler(object sender, EventArgs e);
}
