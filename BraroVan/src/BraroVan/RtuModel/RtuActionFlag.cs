/*
 * Flag action output and program states, each with NONE as zero and default.
 */
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuActionFlagOutState { NONE, RESET, SET }
    public enum RtuActionFlagProgramState { NONE, PRG1, PRG2 }
}
