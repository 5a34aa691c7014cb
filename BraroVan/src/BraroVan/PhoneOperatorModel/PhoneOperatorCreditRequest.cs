/*
 * Phone operator credit request modes, with Disabled as zero and the default.
 */
using System.Windows.Forms;

namespace BraroVan.PhoneOperatorModel
{
    public enum PhoneOperatorCreditRequest
    {
        Disabled,
        Ring,
        SMS,
    }
}
