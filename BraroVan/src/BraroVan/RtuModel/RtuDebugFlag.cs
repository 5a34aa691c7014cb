/*
 * Gives each debug option a label and its own single-bit mask, taken from a static counter shared
 * by all instances: the first gets 1, the second 2, the third 4.
 */
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;

namespace BraroVan.RtuModel
{
    public class RtuDebugFlag
    {
        #region Private Fields

        RtuModelManager _mngr;

        uint _flag;
        string _label;

        private static uint _nextFlag = 1;

        #endregion

        #region Public Properties

        public string Label { get { return _label; } }
        public uint Mask { get { return _flag; } }

        #endregion

        #region Construction and Destruction

        public RtuDebugFlag(RtuModelManager mngr, string label)
        {
            _mngr = mngr;

            _flag = _nextFlag;
            // The counter is never reset here; after 32 instances the shift leaves 0, so every
            // later flag gets mask 0.
            _nextFlag <<= 1;

            _label = label;
        }

        #endregion

        public override string ToString()
        {
            return _label;
        }
    }
}
