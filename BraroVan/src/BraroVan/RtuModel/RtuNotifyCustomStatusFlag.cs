/*
 * Pairs a display label with a 32-bit status mask, looked up once at construction from the RTU
 * model symbol named by param. ToString returns the label, so controls that show items through
 * ToString display it.
 */
namespace BraroVan.RtuModel
{
    public class RtuNotifyCustomStatusFlag
    {
        private RtuModelManager _mngr;
        private uint            _flag;
        private string          _label;
        private string          _param;

        public string Param { get { return _param; } }
        public string Label { get { return _label; } }
        public uint Mask { get { return _flag; } }

        public RtuNotifyCustomStatusFlag(RtuModelManager mngr, string label, string param)
        {
            _mngr = mngr;
            _label = label;
            _param = param;
            _flag = _mngr.GetSymbolValueU32(param);
        }

        public override string ToString()
        {
            return _label;
        }
    }
}
