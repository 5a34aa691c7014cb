/*
 * Pad directions; Undef is zero and so the default of an unset value.
 */
using BraroVan.GraphModel;
using BraroVan.GraphViewer;

namespace BraroVan.ProjectModel.Blocks
{
    public enum PadDirection { Undef, Out, In }
}
