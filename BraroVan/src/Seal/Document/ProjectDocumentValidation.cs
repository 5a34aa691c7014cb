/*
 * Possible outcomes of checking a project document, including version incompatibility in either
 * direction.
 */
using System.Windows.Forms;

namespace Seal.Document
{
    public enum ProjectDocumentValidation
    {
        Error,
        OlderIncompatibleVersion,
        NewerIncompatibleVersion,
        Legal
    }
}
