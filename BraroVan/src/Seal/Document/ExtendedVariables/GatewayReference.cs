/*
 * Declares a reference type that holds an XVarModel and an XVarTag, built from a model and an
 * integer.
 */
namespace Seal.Document.ExtendedVariables {
using Seal.Document.Data;
using Seal.Elements;
using Seal.Helpers;
using Seal.Widgets;

public class GatewayReference {
	private XVarModel    _mngr;
	private XVarTag      _tag;

	public GatewayReference(XVarModel mngr, int vid) {
	}
}
}
