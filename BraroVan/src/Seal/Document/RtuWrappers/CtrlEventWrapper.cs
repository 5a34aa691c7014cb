/*
 * Turns an event controller element's configuration into RTU tag values for a project build. The
 * constructor reads the object's VER option and whether ALM.STATE is defined, then passes the
 * flag, tag and action names it uses to assertFlag, assertTag and assertAction. It also stores the
 * operator count on the shared target as EVENT_OP_LENGTH. GenerateDefaultTags writes placeholder
 * values with no element data, while GenerateTags packs the element's parameters into a FLAGS
 * word, copies scalar parameters into their tags and then writes one set of operator tags per
 * operator. Both generators reuse the version and ALM.STATE values captured in the constructor, so
 * the same tests choose between flag names in both places.
 */
using System;
using Seal.Elements;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Document.RtuWrappers
{
	public class CtrlEventWrapper : BaseElementWrapper
	{
        /// <summary>
        /// Value of the VER option, read once in the constructor; versions 0, 1 and above 1 select
        /// different flag names, and any version above 0 adds the extra MSK bits in operator tags.
        /// </summary>
        uint _version;
        public uint Version { get { return _version; } }

        /// <summary>
        /// True when the object defines the ALM.STATE option; it switches between the ALM.STATE
        /// family of tags and the single OPTIONS tag, and adds the notify enable/disable and
        /// publish-status flag bits.
        /// </summary>
        bool _option_ALM_STATE;
        
        /// <summary>
        /// Null when there is no underlying object, in which case GenerateTags skips the quoted
        /// label tag.
        /// </summary>
        public string LabelTag
        {
          get { return _object != null ? _object.LabelTag : null; }
        }

        public CtrlEventWrapper(TargetRtuWrapper target, RtuObject obj)
          : base(target, obj)
		{
            _version = _object.GetOptionValue("VER");
            _option_ALM_STATE = _object.IsOptionDefined("ALM.STATE");

            if (_version > 0)
            {
              // Above version 1 the info bit is declared as EVQUEUE, otherwise as INFO.
              // GenerateTags picks between them by the same version test.
              if (_version > 1) assertFlag("EV.CFG.EVQUEUE");
              else assertFlag("EV.CFG.INFO");
            }
            assertFlag("CND.CFG.TRIGGER");
            assertFlag("CND.CFG.SIGNAL");
            assertFlag("CND.CFG.STATE");
            assertFlag("CND.CFG.ACTIVE");
            assertFlag("CND.CFG.UNDEF");
            assertFlag("CND.CFG.ENABLE");

            assertFlag("EV.CFG.0.ENABLE");
            assertFlag("EV.CFG.1.ENABLE");
            assertFlag("EV.CFG.2.ENABLE");
            assertFlag("EV.CFG.3.ENABLE");
            assertFlag("EV.CFG.SD");
            assertFlag("EV.CFG.SMS");
            assertFlag("EV.CFG.EMAIL");
            // The notify enable/disable flag names are only asserted when ALM.STATE is defined,
            // matching the branch in GenerateTags that sets those bits.
            if (_option_ALM_STATE)
            {
              assertFlag("EV.CFG.NTFY.ENABLE");
              assertFlag("EV.CFG.NTFY.DISABLE");
            }
            // Same version split as the notification bits in GenerateTags: PUBLISH above version
            // 1, HTTP for versions 0 and 1.
            if (_version > 1) assertFlag("EV.CFG.PUBLISH");
            else assertFlag("EV.CFG.HTTP");
            assertFlag("EV.CFG.REC");
            assertFlag("EV.CFG.ENABLE");
            
            assertFlag("EV.OP.CFG.ACK");
            assertFlag("EV.OP.CFG.MAN");
            assertFlag("EV.OP.CFG.TMR");
            assertFlag("EV.OP.CFG.AUTO");
            assertFlag("EV.OP.CFG.STATE");
            assertFlag("EV.OP.CFG.NOTIFY");
            assertFlag("EV.OP.CFG.ACTION");
            assertFlag("EV.CFG.ENABLE");

            assertTag("CND1");
            assertTag("CND2");
            assertTag("CND3");
            assertTag("CND4");
            assertTag("FLAGS");
            // With ALM.STATE the alarm and disable state tags and the enable/disable action and
            // notify tags are asserted; without it only OPTIONS is.
            if (_option_ALM_STATE)
            {
              assertTag("ALM.STATE");
              assertTag("DISABLE.STATE");
              assertTag("ENABLE.ACTION");
              assertTag("ENABLE.NTFY");
              assertTag("DISABLE.ACTION");
              assertTag("DISABLE.NTFY");
            }
            else assertTag("OPTIONS");

            assertTag("RUN.GROUP");
            assertTag("LOG.LEVEL"); 
            assertTag("GROUP");
            assertTag("TIME");
            assertTag("OP");

            appendActions();

            // The number of sub-fields under OP fixes how many operators exist; the count is
            // written to the target rather than to this wrapper, and both generators here loop
            // over it. If OP has no sub-fields, the target keeps whatever count it already held.
            RtuField f = _object.GetField("OP");
            if (f.Fields != null) _target.EVENT_OP_LENGTH = f.Fields.Count;
            // Each operator index gets its own FLAGS, MSK, EQU, NOTIFY and ACTION tag; with a
            // count of 4 that is indices 0 to 3.
            for (int i = 0; i < _target.EVENT_OP_LENGTH; i++)
            {
                assertTag("OP", i, "FLAGS");
                assertTag("OP", i, "MSK");
                assertTag("OP", i, "EQU");
                assertTag("OP", i, "NOTIFY");
                assertTag("OP", i, "ACTION");
            }

            //Action defined - Check if an specific action is defined for the application
            assertGlobalAction("EV.RESET.ALL");
            assertAction("RESET");
            assertAction("DISABLE");
            assertAction("ENABLE");

            // The condition is false when the operator count is zero, either because OP had an
            // empty sub-field list or because it had none and no earlier count was set.
            WorkspaceManager.Assert("Null Size of", "Event Operators", _target.EVENT_OP_LENGTH != 0);
		}

        //Default tags
        public override void GenerateDefaultTags(ProjectBuild build)
        {
          // Used when there is no element data: FLAGS is always written as zero, and the remaining
          // tags only when the build settings ask for unused tags.
          build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU16Hex(0));
          if (build.Settings.IsBuildUnusedTags)
          {
            // Condition slots default to 0xFF rather than 0, unlike the group, level and time
            // tags.
            build.GenerateTag(null, GetTag("CND1"), DataHelper.ParamU8Hex(0xFF));
            build.GenerateTag(null, GetTag("CND2"), DataHelper.ParamU8Hex(0xFF));
            build.GenerateTag(null, GetTag("CND3"), DataHelper.ParamU8Hex(0xFF));
            build.GenerateTag(null, GetTag("CND4"), DataHelper.ParamU8Hex(0xFF));
            build.GenerateTag(null, GetTag("ALM.STATE"), DataHelper.ParamU8Hex(0xFF));
            build.GenerateTag(null, GetTag("RUN.GROUP"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(null, GetTag("LOG.LEVEL"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(null, GetTag("TIME"), DataHelper.ParamU32(0));
            build.GenerateTag(null, GetTag("GROUP"), DataHelper.ParamU32Hex(0));
            build.GenerateQuotedTag(null, LabelTag, _object.Label);
          }
          // Operator defaults are written for every index up to the count fixed in the
          // constructor, with null element data.
          for (int i = 0; i < _target.EVENT_OP_LENGTH; i++)
            generateDefaultOperatorTags(build, null, i);
        }

        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // With null data nothing is generated, not even the FLAGS tag.
            if (data != null)
            {
              // Counts enabled event controllers when debug analytics are collected; disabled ones
              // are still built but not counted.
              if (build.DebugAnalytics != null && data.Params.GetValueBoolean("EV.CTRL.FLG.ENABLE")) 
                build.DebugAnalytics.CountOfEVC++;

              //FLAGS flags:
              uint flags = 0;
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.0.ENABLE", "EV.CFG.0.ENABLE");
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.1.ENABLE", "EV.CFG.1.ENABLE");
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.2.ENABLE", "EV.CFG.2.ENABLE");
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.3.ENABLE", "EV.CFG.3.ENABLE");
              if (_version > 0)
              {
                if (_version > 1) flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.INFO", "EV.CFG.EVQUEUE");
                else flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.INFO", "EV.CFG.INFO");
              }
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.SD", "EV.CFG.SD");
              // When the single NTFY bitmask is present it replaces the separate per-channel
              // boolean parameters of the else branch. Bit 0 maps to SMS, bit 1 to EMAIL, either
              // of bits 2-3 to AUDIO, and either of bits 4-5 (above version 1) or bit 4 alone to
              // the web flag. For example 0x06 sets EMAIL and AUDIO but not SMS.
              if (data.Params.ContainsValue("EV.CTRL.NTFY"))
              {
                //V2 new notify flags
                uint ntfyFlags = data.Params.GetValueU32("EV.CTRL.NTFY");
                flags = AddFlag(flags, (ntfyFlags & 0x01) != 0, "EV.CFG.SMS");
                flags = AddFlag(flags, (ntfyFlags & 0x02) != 0, "EV.CFG.EMAIL");
                flags = AddFlag(flags, (ntfyFlags & 0x0C) != 0, "EV.CFG.AUDIO");
                if (_version > 1) flags = AddFlag(flags, (ntfyFlags & 0x30) != 0, "EV.CFG.PUBLISH");
                else flags = AddFlag(flags, (ntfyFlags & 0x10) != 0, "EV.CFG.HTTP");
              }
              else
              {
                //V1
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.SMS", "EV.CFG.SMS");
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.EMAIL", "EV.CFG.EMAIL");
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.AUDIO", "EV.CFG.AUDIO");
                if (_version > 1) flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.PUBLISH", "EV.CFG.PUBLISH");
                else flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.HTTP", "EV.CFG.HTTP");
              }
              // The publish-status and notify enable/disable bits are only packed when the
              // ALM.STATE option is defined.
              if (_option_ALM_STATE)
              {
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.PUB.STS", "EV.CFG.PUB.STS");
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.NTFY.ENABLE", "EV.CFG.NTFY.ENABLE");
                flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.NTFY.DISABLE", "EV.CFG.NTFY.DISABLE");
              }
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.REC", "EV.CFG.REC");
              flags = AddFlag(flags, data.Params, "EV.CTRL.FLG.ENABLE", "EV.CFG.ENABLE");

              // Written once, after the last AddFlag step, because flags is reassigned from each
              // AddFlag call in turn.
              build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));

              //CND1..CND4 
              if (data.Params.ContainsValue("EV.CTRL.CND.IDX", 0)) build.GenerateTag(data, GetTag("CND1"), data.Params.GetValue("EV.CTRL.CND.IDX", 0));
              // CND indexes 0 to 3 feed CND1 to CND4; an absent index leaves that tag out, and no
              // default is written for it here.
              if (data.Params.ContainsValue("EV.CTRL.CND.IDX", 1)) build.GenerateTag(data, GetTag("CND2"), data.Params.GetValue("EV.CTRL.CND.IDX", 1));
              if (data.Params.ContainsValue("EV.CTRL.CND.IDX", 2)) build.GenerateTag(data, GetTag("CND3"), data.Params.GetValue("EV.CTRL.CND.IDX", 2));
              if (data.Params.ContainsValue("EV.CTRL.CND.IDX", 3)) build.GenerateTag(data, GetTag("CND4"), data.Params.GetValue("EV.CTRL.CND.IDX", 3));
              if (data.Params.ContainsValue("RUN.GROUP")) build.GenerateTag(data, GetTag("RUN.GROUP"), data.Params.GetValue("RUN.GROUP"));
              if (data.Params.ContainsValue("LOG.LEVEL")) build.GenerateTag(data, GetTag("LOG.LEVEL"), data.Params.GetValue("LOG.LEVEL"));
              if (data.Params.ContainsValue("EV.CTRL.TIME")) build.GenerateTag(data, GetTag("TIME"), data.Params.GetValue("EV.CTRL.TIME"));
              // Tag names differ from parameter names here: TIME comes from EV.CTRL.TIME and GROUP
              // from NTFY.GROUPS.
              if (data.Params.ContainsValue("NTFY.GROUPS")) build.GenerateTag(data, GetTag("GROUP"), data.Params.GetValue("NTFY.GROUPS"));
              if (LabelTag != null) build.GenerateQuotedTag(data, LabelTag, data.Label);

              // The parameters map to differently named tags: DIS.STATE feeds DISABLE.STATE and
              // the MSGID parameters feed the NTFY tags.
              if (_option_ALM_STATE)
              {
                if (data.Params.ContainsValue("EV.CTRL.DIS.STATE")) build.GenerateTag(data, GetTag("DISABLE.STATE"), data.Params.GetValue("EV.CTRL.DIS.STATE"));
                if (data.Params.ContainsValue("EV.CTRL.ALM.STATE")) build.GenerateTag(data, GetTag("ALM.STATE"), data.Params.GetValue("EV.CTRL.ALM.STATE"));
                if (data.Params.ContainsValue("EV.CTRL.ENABLE.MSGID")) build.GenerateTag(data, GetTag("ENABLE.NTFY"), data.Params.GetValue("EV.CTRL.ENABLE.MSGID"));
                if (data.Params.ContainsValue("EV.CTRL.ENABLE.ACTION")) build.GenerateTag(data, GetTag("ENABLE.ACTION"), data.Params.GetValue("EV.CTRL.ENABLE.ACTION"));
                if (data.Params.ContainsValue("EV.CTRL.DISABLE.MSGID")) build.GenerateTag(data, GetTag("DISABLE.NTFY"), data.Params.GetValue("EV.CTRL.DISABLE.MSGID"));
                if (data.Params.ContainsValue("EV.CTRL.DISABLE.ACTION")) build.GenerateTag(data, GetTag("DISABLE.ACTION"), data.Params.GetValue("EV.CTRL.DISABLE.ACTION"));
              }

              // -1 matches no operator index, so without a START.STATE parameter no operator is
              // marked as the start one.
              int startState = -1;
              if (data.Params.ContainsValue("EV.CTRL.START.STATE")) startState = data.Params.GetValueS32("EV.CTRL.START.STATE");

              // At most one operator, the one whose index equals startState, gets start set; a
              // start state outside 0 to count-1 marks none.
              for (int i = 0; i < _target.EVENT_OP_LENGTH; i++)
                generateOperatorTags(build, data, i, i == startState);
            }
        }

        /// <summary>
        /// Writes the per-operator defaults: a zero FLAGS byte always, and zero MSK, EQU, NOTIFY
        /// and ACTION only when unused tags are built.
        /// </summary>
        private void generateDefaultOperatorTags(ProjectBuild build, IElementData data, int idx)
        {
          build.GenerateTag(data, GetTag("OP", idx, "FLAGS"), DataHelper.ParamU8Hex(0)); 
          if (build.Settings.IsBuildUnusedTags)
          {
            build.GenerateTag(data, GetTag("OP", idx, "MSK"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("OP", idx, "EQU"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("OP", idx, "NOTIFY"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("OP", idx, "ACTION"), DataHelper.ParamU32Hex(0));
          }
        }

        /// <summary>
        /// Reads data.Params without a null check, so it relies on GenerateTags calling it only
        /// inside its non-null data branch.
        /// </summary>
        private void generateOperatorTags(ProjectBuild build, IElementData data, int idx, bool start)
        {
          uint flags = 0;
          // The low four bits of FLT select the operator's trigger modes; for example FLT 0x0A
          // sets STATE and TMR but not AUTO or MAN.
          uint cfgFlags = data.Params.GetValueU32("EV.OP", idx, "FLT");
          flags = AddFlag(flags, (cfgFlags & 0x08) != 0, "EV.OP.CFG.STATE");
          flags = AddFlag(flags, (cfgFlags & 0x04) != 0, "EV.OP.CFG.AUTO");
          flags = AddFlag(flags, (cfgFlags & 0x02) != 0, "EV.OP.CFG.TMR");
          flags = AddFlag(flags, (cfgFlags & 0x01) != 0, "EV.OP.CFG.MAN");

          flags = AddFlag(flags, data.Params, "EV.OP", idx, "FLG.ACK", "EV.OP.CFG.ACK");
          flags = AddFlag(flags, data.Params, "EV.OP", idx, "FLG.NOTIFY", "EV.OP.CFG.NOTIFY");
          flags = AddFlag(flags, data.Params, "EV.OP", idx, "FLG.ACTION", "EV.OP.CFG.ACTION");
          flags = AddFlag(flags, data.Params, "EV.OP", idx, "FLG.ENABLE", "EV.OP.CFG.ENABLE");

          build.GenerateTag(data, GetTag("OP", idx, "FLAGS"), DataHelper.ParamU8Hex(flags));
          // MSK is only written when present. Above version 0 two high bits are ORed in: 0x80 when
          // FUN is 1 or 2, and 0x40 for the start operator. For example MSK 0x05 with FUN 2 on the
          // start operator gives 0xC5.
          if (data.Params.ContainsValue("EV.OP", idx, "MSK"))
          {
            uint msk = data.Params.GetValueU32("EV.OP", idx, "MSK");
            if (_version > 0)
            {
              uint fun = data.Params.GetValueU32("EV.OP", idx, "FUN");
              if (fun == 1 || fun == 2) msk |= 0x80;
              if (start) msk |= 0x40;
            }
            build.GenerateTag(data, GetTag("OP", idx, "MSK"), DataHelper.ParamU32Hex(msk));
          }
          if (data.Params.ContainsValue("EV.OP", idx, "EQU")) build.GenerateTag(data, GetTag("OP", idx, "EQU"), data.Params.GetValue("EV.OP", idx, "EQU"));
          // Unlike MSK and EQU, NOTIFY and ACTION always get a tag: a missing NOTIFY becomes 0xFF
          // and a missing ACTION becomes 0.
          if (data.Params.ContainsValue("EV.OP", idx, "NOTIFY")) build.GenerateTag(data, GetTag("OP", idx, "NOTIFY"), data.Params.GetValue("EV.OP", idx, "NOTIFY"));
          else build.GenerateTag(data, GetTag("OP", idx, "NOTIFY"), DataHelper.ParamU8Hex(0xFF));
          if (data.Params.ContainsValue("EV.OP", idx, "ACTION")) build.GenerateTag(data, GetTag("OP", idx, "ACTION"), data.Params.GetValue("EV.OP", idx, "ACTION"));
          else build.GenerateTag(data, GetTag("OP", idx, "ACTION"), DataHelper.ParamU32Hex(0));
        }
    }
}
