using System.Windows.Forms;
using System.Data.SqlClient;
using Seal.Elements;
using Seal.Renderer;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Security.Cryptography;
using Seal.Document;
using Seal.Windows.Edit.Form;
using Seal.Edit.Dialogs;
using Seal.Windows.Edit.DataControls;

namespace Seal.Windows.Edit.DataControls
{
}
