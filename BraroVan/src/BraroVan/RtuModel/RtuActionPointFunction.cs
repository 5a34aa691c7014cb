/*
 * Point action functions, from BIT_CLR at zero to COPY at five.
 */
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuActionPointFunction { BIT_CLR, BIT_SET, DEC, INC, RES, COPY }
}
