/*
 * Turns a trigger element's schedule configuration into RTU tag values, with its actions written
 * into program tags owned by the target's APP wrapper. The constructor reads the VER option,
 * passes its flag, tag and action names to the base assert helpers, and looks up the application
 * wrapper. Both generators do nothing while that wrapper is null, including after Remove.
 * GenerateDefaultTags writes zero placeholders without element data, and GenerateTags packs
 * weekday and recurrence parameters into FLAGS and copies scheduling values into their tags.
 */
using System;
using System.Collections.Generic;
using Seal.Elements;
using Seal.Rtu;
using Seal.Workspace;
using Seal.GraphElements;

namespace Seal.Document.RtuWrappers
{
	public class CtrlTriggerWrapper : BaseElementWrapper
	{
        /// <summary>
        /// VER option; only version 0 has the ACTION and LOG flags, both when asserting names and
        /// when packing FLAGS.
        /// </summary>
        uint _version;
        public uint Version { get { return _version; } }
        /// <summary>
        /// Wrapper found under APP on the target; the trigger's action tags are program tags of
        /// that wrapper, keyed by this trigger's Index. The explicit cast throws if APP is some
        /// other wrapper type, while a null lookup leaves this null.
        /// </summary>
        CtrlAppWrapper _applicationWrapper;

        public CtrlTriggerWrapper(TargetRtuWrapper target, RtuObject obj)
          : base(target, obj)
		{
            _version = _object.GetOptionValue("VER");
            assertFlag("TRG.CFG.DAY");
            assertFlag("TRG.CFG.WDAY0");
            assertFlag("TRG.CFG.WDAY1");
            assertFlag("TRG.CFG.WDAY2");
            assertFlag("TRG.CFG.WDAY3");
            assertFlag("TRG.CFG.WDAY4");
            assertFlag("TRG.CFG.WDAY5");
            assertFlag("TRG.CFG.WDAY6");
            assertFlag("TRG.CFG.MONTHLY");
            assertFlag("TRG.CFG.YEARLY");
            if (_version == 0)
            {
              assertFlag("TRG.CFG.ACTION");
              assertFlag("TRG.CFG.LOG");
            }
            assertFlag("TRG.CFG.ENABLE");

            assertTag("FLAGS");
            assertTag("RUN.GROUP");
            assertTag("LOG.LEVEL");
            assertTag("OFFSET");
            assertTag("SLOT.TIME");
            assertTag("SLOTS");
            assertTag("SUBSLOTS");
            assertTag("SCHEDULE.START");
            assertTag("SCHEDULE.STOP");

            appendActions();

            //GET the linked application
            _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");

            //Action defined - Check if an specific action is defined for the application
            assertAction("DISABLE");
            assertAction("ENABLE");
            assertAction("DEACTIVATE");
            assertAction("ACTIVATE");
            assertAction("ON");
        }

        //Default tags
        public override void GenerateDefaultTags(ProjectBuild build)
        {
          // Without an application wrapper no defaults are written at all, not even FLAGS.
          if (_applicationWrapper != null)
          {
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU16Hex(0));
            if (build.Settings.IsBuildUnusedTags)
            {
              build.GenerateTag(null, GetTag("RUN.GROUP"), DataHelper.ParamU8Hex(0));
              build.GenerateTag(null, GetTag("LOG.LEVEL"), DataHelper.ParamU8Hex(0));
              build.GenerateTag(null, GetTag("SLOTS"), DataHelper.ParamU32(0));
              build.GenerateTag(null, GetTag("SUBSLOTS"), DataHelper.ParamU32(0));
              build.GenerateTag(null, GetTag("OFFSET"), DataHelper.ParamU32(0));
              build.GenerateTag(null, GetTag("SLOT.TIME"), DataHelper.ParamU32(0));
              build.GenerateTag(null, GetTag("SCHEDULE.START"), DataHelper.ParamS32(0));
              build.GenerateTag(null, GetTag("SCHEDULE.STOP"), DataHelper.ParamU32(0));
              // Four action slots: program 0 and program 1, each with sub-index 0 and 1, all keyed
              // by this trigger's Index.
              build.GenerateTag(null, _applicationWrapper.GetProgramTag(0, "TRIGGER.ACTION", Index, 0), DataHelper.ParamU32(0));
              build.GenerateTag(null, _applicationWrapper.GetProgramTag(0, "TRIGGER.ACTION", Index, 1), DataHelper.ParamU32(0));
              build.GenerateTag(null, _applicationWrapper.GetProgramTag(1, "TRIGGER.ACTION", Index, 0), DataHelper.ParamU32(0));
              build.GenerateTag(null, _applicationWrapper.GetProgramTag(1, "TRIGGER.ACTION", Index, 1), DataHelper.ParamU32(0));
            }
          }
        }

        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // Both the application wrapper and the element data must be present; otherwise nothing
            // is generated.
            if (_applicationWrapper != null && data != null)
            {
                // Counts only enabled triggers when debug analytics are collected.
                if (build.DebugAnalytics !=null && data.Params.GetValueBoolean("TRG.FLG.ENABLE")) 
                  build.DebugAnalytics.CountOfTRG++;

                //FLAGS flags:
                uint flags = 0;
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY0", "TRG.CFG.WDAY0");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY1", "TRG.CFG.WDAY1");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY2", "TRG.CFG.WDAY2");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY3", "TRG.CFG.WDAY3");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY4", "TRG.CFG.WDAY4");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY5", "TRG.CFG.WDAY5");
                flags = AddFlag(flags, data.Params, "TRG.FLG.WDAY6", "TRG.CFG.WDAY6");
                flags = AddFlag(flags, data.Params, "TRG.FLG.MONTHLY", "TRG.CFG.MONTHLY");
                flags = AddFlag(flags, data.Params, "TRG.FLG.YEARLY", "TRG.CFG.YEARLY");
                if (_version == 0)
                {
                  flags = AddFlag(flags, data.Params, "TRG.FLG.ACTION", "TRG.CFG.ACTION");
                  flags = AddFlag(flags, data.Params, "TRG.FLG.LOG", "TRG.CFG.LOG");
                }
                flags = AddFlag(flags, data.Params, "TRG.FLG.ENABLE", "TRG.CFG.ENABLE");
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));

                // Each scalar tag is written only when its parameter exists; the TRG.* parameters
                // feed tags named without the prefix.
                if (data.Params.ContainsValue("RUN.GROUP")) build.GenerateTag(data, GetTag("RUN.GROUP"), data.Params.GetValue("RUN.GROUP"));
                if (data.Params.ContainsValue("LOG.LEVEL")) build.GenerateTag(data, GetTag("LOG.LEVEL"), data.Params.GetValue("LOG.LEVEL"));
                if (data.Params.ContainsValue("TRG.SLOTS")) build.GenerateTag(data, GetTag("SLOTS"), data.Params.GetValue("TRG.SLOTS"));
                if (data.Params.ContainsValue("TRG.SUBSLOTS")) build.GenerateTag(data, GetTag("SUBSLOTS"), data.Params.GetValue("TRG.SUBSLOTS"));
                if (data.Params.ContainsValue("TRG.OFFSET")) build.GenerateTag(data, GetTag("OFFSET"), data.Params.GetValue("TRG.OFFSET"));
                if (data.Params.ContainsValue("TRG.SLOT.TIME")) build.GenerateTag(data, GetTag("SLOT.TIME"), data.Params.GetValue("TRG.SLOT.TIME"));
                if (data.Params.ContainsValue("SCHEDULE.START")) build.GenerateTag(data, GetTag("SCHEDULE.START"), data.Params.GetValue("SCHEDULE.START"));
                if (data.Params.ContainsValue("SCHEDULE.STOP")) build.GenerateTag(data, GetTag("SCHEDULE.STOP"), data.Params.GetValue("SCHEDULE.STOP"));

                // The flat TRG.ACTION list is split across two programs: indexes 0 and 1 go to
                // program 0 slots 0 and 1, and indexes 2 and 3 go to program 1 slots 0 and 1, the
                // same layout the defaults use.
                if (data.Params.ContainsValue("TRG.ACTION", 0)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(0, "TRIGGER.ACTION", Index, 0), data.Params.GetValue("TRG.ACTION", 0));
                if (data.Params.ContainsValue("TRG.ACTION", 1)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(0, "TRIGGER.ACTION", Index, 1), data.Params.GetValue("TRG.ACTION", 1));
                if (data.Params.ContainsValue("TRG.ACTION", 2)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(1, "TRIGGER.ACTION", Index, 0), data.Params.GetValue("TRG.ACTION", 2));
                if (data.Params.ContainsValue("TRG.ACTION", 3)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(1, "TRIGGER.ACTION", Index, 1), data.Params.GetValue("TRG.ACTION", 3));
            }
        }

        /// <summary>
        /// Calls the base removal first, then drops the application reference, so later generate
        /// calls on this wrapper write nothing.
        /// </summary>
        public override void Remove()
        {
            base.Remove();
            _applicationWrapper = null;
        }
	}
}
