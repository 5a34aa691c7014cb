using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    /// <summary>
    /// RTU model notify status message definition.
    /// </summary>
    public class RtuNotifyStatusMessage
    {
        // properties
        public string Param { get { return _param; } }
        public string Label { get { return _label; } }
        public uint Id { get { return _id; } }

        // private data
        private RtuModelManager _mngr;
        private uint _id;
        private string _label;
        private string _param;


        /// <summary>
        /// Initialize an instance the class RtuNotifyStatusMessage.
        /// </summary>
        /// <param name="mngr"></param>
        /// <param name="label"></param>
        /// <param name="param"></param>
        public RtuNotifyStatusMessage(RtuModelManager mngr, string label, string param)
        {
            _mngr = mngr;
            _label = label;
            _param = param;
            // The id is resolved once from the symbol named by param, so a later change to that
            // symbol's value is not reflected in this instance.
            _id = _mngr.GetSymbolValueU32(param);
        }

        /// <summary>
        /// Returns the label so list and combo controls display the message by its label.
        /// </summary>
        public override string ToString()
        {
            return _label;
        }

    }
}
