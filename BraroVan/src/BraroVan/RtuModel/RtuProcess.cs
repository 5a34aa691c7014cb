/*
 * Process filter and function identifiers; filter NONE is pinned at 255, while SCL to DLT take 0
 * to 2.
 */
namespace BraroVan.RtuModel
{
    public enum RtuProcessFilterId { SCL, AVG, DLT, NONE = 255 }
    public enum RtuProcessFunctionId { BIT, AND, OR, CMP, THR, CPY, LST, GRT, POW, AVG, DEV, MAD }
}
