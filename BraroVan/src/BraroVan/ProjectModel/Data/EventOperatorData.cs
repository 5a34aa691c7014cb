/*
 * Exposes one numbered event operator of a GraphNodeEventControlData as a group of parameters in
 * the parent's parameter set, all keyed with the prefix "EVOP" plus the index. The constructor
 * registers the parameters, and the Get/Set helpers forward each call to the parent's Params with
 * the prefix and a suffix name. GenerateTags reads these values during a build and emits
 * "cfg.ev.ctrl" operator tags, including a flag word assembled from build symbols.
 */
using BraroVan.GraphModel;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Data
{
    public class EventOperatorData
    {
        private GraphNodeEventControlData _parent;
        private int _idx;
        private string _prefix;

        /// <summary>
        /// Registers two build parameters (ACTION, NOTIFY) and twelve config parameters under the
        /// prefix, e.g. "EVOP2" for idx 2. The accessors dereference the parent, so a node built
        /// with a null parent registers nothing and cannot be used.
        /// </summary>
        public EventOperatorData(GraphNodeEventControlData parent, int idx)
        {
            _idx = idx;
            _parent = parent;
            _prefix = "EVOP" + idx.ToString();
            if(_parent != null)
            {
                _parent.Params.AddBuild(_prefix+".ACTION", null);
                _parent.Params.AddBuild(_prefix+".NOTIFY", null);
                _parent.Params.AddConfig(_prefix+".OUT.PAD", null);
                _parent.Params.AddConfig(_prefix+".FILTER", null);
                _parent.Params.AddConfig(_prefix+".FLG.ACK", null);
                _parent.Params.AddConfig(_prefix+".FLG.MAN", null);
                _parent.Params.AddConfig(_prefix+".FLG.TMR", null);
                _parent.Params.AddConfig(_prefix+".FLG.AUTO", null);
                _parent.Params.AddConfig(_prefix+".FLG.STATE", null);
                _parent.Params.AddConfig(_prefix+".FLG.NOTIFY", null);
                _parent.Params.AddConfig(_prefix+".FLG.ACTION", null);
                _parent.Params.AddConfig(_prefix+".FLG.ENABLE", null);
                _parent.Params.AddConfig(_prefix+".MSK", null);
                _parent.Params.AddConfig(_prefix+".EQU", null);
            }
        }

        public bool ContainsValue(string name) 
        {
            return _parent.Params.ContainsValue(_prefix, name);
        }

        public string GetParam(string name)
        {
            return _parent.Params.GetValue(_prefix, name);
        }
        public uint GetParamU32(string name)
        {
            return _parent.Params.GetValueU32(_prefix, name);
        }
        public int GetParamS32(string name) 
        {
            return _parent.Params.GetValueS32(_prefix, name);
        }
        public bool GetParamBoolean(string name) {
            return _parent.Params.GetValueBoolean(_prefix, name);
        }
        public void SetParam(string name, string value) {
            _parent.Params.SetValue (_prefix, name, value);
        }
        public void SetParamU8Hex(string name, uint value) 
        {
            _parent.Params.SetValueU8Hex(_prefix, name, value);
        }
        public void SetParamBoolean(string name, bool value) {
            _parent.Params.SetValueBoolean(_prefix, name, value);
        }
        public void SetParamU32(string name, uint value) {
            _parent.Params.SetValueU32(_prefix, name, value);
        }
        public void SetParamS32(string name, int value) {
            _parent.Params.SetValueS32(_prefix, name, value);
        }
        /// <summary>
        /// The flag word combines the ACK, NOTIFY, ACTION and ENABLE booleans with flags derived
        /// from FILTER. The MAN, TMR, AUTO and STATE boolean parameters themselves are not read
        /// here.
        /// </summary>
        public void GenerateTags(ProjectBuild build, int id)
        {
            uint flags = 0;

            if(GetParamBoolean(".FLG.ACK") == true)
            {
                flags |= build.GetSymbolU32("EVOP_CFG_FLG_ACK");
            }
            if(GetParamBoolean(".FLG.NOTIFY") == true)
            {
                flags |= build.GetSymbolU32("EVOP_CFG_FLG_NOTIFY");
            }
            if(GetParamBoolean(".FLG.ACTION") == true)
            {
                flags |= build.GetSymbolU32("EVOP_CFG_FLG_ACTION");
            }
            if(GetParamBoolean(".FLG.ENABLE") == true)
            {
                flags |= build.GetSymbolU32("EVOP_CFG_FLG_ENABLE");
            }

            // FILTER mapping: 6 gives STATE; 1 gives MAN; 2 gives TMR; 3 gives AUTO; 4 is reduced
            // to 1 and gives AUTO|MAN; 5 gives AUTO|TMR; 0 or less adds nothing. A value of 7 is
            // reduced to 4 and matches neither 1 nor 2, so it gives AUTO only.
            int filter = GetParamS32(".FILTER");
            if(filter > 0)
            {
                if(filter == 6)
                {
                    flags |= build.GetSymbolU32("EVOP_CFG_FLG_STATE");
                }
                else
                {
                    if(filter >= 3)
                    {
                        filter -= 3;
                        flags |= build.GetSymbolU32("EVOP_CFG_FLG_AUTO");
                    }
                    if(filter == 1)
                    {
                        flags |= build.GetSymbolU32("EVOP_CFG_FLG_MAN");
                    }
                    if(filter == 2)
                    {
                        flags |= build.GetSymbolU32("EVOP_CFG_FLG_TMR");
                    }
                }
            }

            // Flags, mask and equality tags are always emitted. The action and notify tags are
            // emitted only when the parent's parameter set holds a value for them.
            string flgparam = DataHelper.ParamU8Hex(flags);
            string action = GetParam(".ACTION");

            build.GenerateTag(_parent, "cfg.ev.ctrl", id, ".op", _idx, ".flags", flgparam);
            build.GenerateTag(_parent, "cfg.ev.ctrl", id, ".op", _idx, ".msk", GetParam(".MSK"));
            build.GenerateTag(_parent, "cfg.ev.ctrl", id, ".op", _idx, ".equ", GetParam(".EQU"));
            if(ContainsValue(".ACTION"))
            {
                build.GenerateTag(_parent, "cfg.ev.ctrl", id, ".op", _idx, ".action", action);
            }
            if(ContainsValue(".NOTIFY"))
            {
                build.GenerateTag(_parent, "cfg.ev.ctrl", id, ".op", _idx, ".notify", GetParam(".NOTIFY"));
            }
        }
    }
}
