/*
 * Produces the logger's scheduling tags for an RTU build. GenerateDefaultTags writes zero flag
 * masks and adds zeroed offset and time tags only when the build settings ask for unused tags.
 * GenerateTags builds two 16-bit masks from the element's parameters, one for data logging and one
 * for event logging, using the same TLG.CFG bit names for both. It then copies the offset, trigger
 * and report values straight from the parameters when they are present.
 */
using Seal.Elements;
using Seal.Rtu;
using Seal.Workspace;
using System;
using System.Collections.Generic;

namespace Seal.Document.RtuWrappers
{
    public class CtrlLoggerWrapper : BaseElementWrapper
    {
        private UInt32 _version;
        public UInt32 Version { get { return _version; } }

        public CtrlLoggerWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            assertFlag("TLG.CFG.DAY");
            assertFlag("TLG.CFG.WDAY0");
            assertFlag("TLG.CFG.WDAY1");
            assertFlag("TLG.CFG.WDAY2");
            assertFlag("TLG.CFG.WDAY3");
            assertFlag("TLG.CFG.WDAY4");
            assertFlag("TLG.CFG.WDAY5");
            assertFlag("TLG.CFG.WDAY6");
            assertFlag("TLG.CFG.MONTHLY");
            assertFlag("TLG.CFG.YEARLY");
            assertFlag("TLG.CFG.ENABLE");

            assertTag("EVENT.FLAGS");
            assertTag("EVENT.OFFSET");
            assertTag("EVENT.REPORT.TIME");
            assertTag("DATA.FLAGS");
            assertTag("DATA.OFFSET");
            assertTag("DATA.TRIGGER.TIME");
            assertTag("DATA.TRIGGER.TIME");
        }
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            // With a null build nothing is written.
            if (build != null)
            {
                build.GenerateTag(null, GetTag("EVENT.FLAGS"), DataHelper.ParamU16Hex(0));
                build.GenerateTag(null, GetTag("DATA.FLAGS"), DataHelper.ParamU16Hex(0));
                // Only the two flag tags are written by default; the offset, trigger and report
                // tags are zero-filled only when IsBuildUnusedTags is set.
                if (build.Settings.IsBuildUnusedTags)
                {
                    build.GenerateTag(null, GetTag("DATA.OFFSET"), DataHelper.ParamU32(0));
                    build.GenerateTag(null, GetTag("DATA.TRIGGER.TIME"), DataHelper.ParamU32(0));
                    build.GenerateTag(null, GetTag("DATA.REPORT.TRIGGERS"), DataHelper.ParamU32(0));
                    build.GenerateTag(null, GetTag("EVENT.OFFSET"), DataHelper.ParamU32(0));
                    build.GenerateTag(null, GetTag("EVENT.REPORT.TIME"), DataHelper.ParamU32(0));
                }
            }
        }

        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            if (build != null && data != null)
            {
                //data
                uint flags = 0;
                // Each call pairs a parameter key with a TLG.CFG bit name and returns the mask to
                // carry forward; weekday bits 0 to 6 come first, then monthly, yearly and enable.
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY0", "TLG.CFG.WDAY0");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY1", "TLG.CFG.WDAY1");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY2", "TLG.CFG.WDAY2");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY3", "TLG.CFG.WDAY3");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY4", "TLG.CFG.WDAY4");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY5", "TLG.CFG.WDAY5");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.WDAY6", "TLG.CFG.WDAY6");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.MONTHLY", "TLG.CFG.MONTHLY");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.YEARLY", "TLG.CFG.YEARLY");
                flags = AddFlag(flags, data.Params, "TLG.FLG.DATA.ENABLE", "TLG.CFG.ENABLE");

                build.GenerateTag(data, GetTag("DATA.FLAGS"), DataHelper.ParamU16Hex(flags));
                // Value tags are written only when the parameter exists, passing the stored value
                // through unchanged; a missing key leaves that tag out for this element.
                if (data.Params.ContainsValue("TLG.DATA.OFFSET")) build.GenerateTag(data, GetTag("DATA.OFFSET"), data.Params.GetValue("TLG.DATA.OFFSET"));
                if (data.Params.ContainsValue("TLG.DATA.TRIGGER.TIME")) build.GenerateTag(data, GetTag("DATA.TRIGGER.TIME"), data.Params.GetValue("TLG.DATA.TRIGGER.TIME"));
                if (data.Params.ContainsValue("TLG.DATA.REPORT.TRIGGERS")) build.GenerateTag(data, GetTag("DATA.REPORT.TRIGGERS"), data.Params.GetValue("TLG.DATA.REPORT.TRIGGERS"));

                //event
                flags = 0;
                // The mask was reset to 0 just above so data bits cannot leak into the event mask;
                // both masks use the same TLG.CFG bit positions and only the parameter keys
                // differ.
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY0", "TLG.CFG.WDAY0");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY1", "TLG.CFG.WDAY1");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY2", "TLG.CFG.WDAY2");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY3", "TLG.CFG.WDAY3");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY4", "TLG.CFG.WDAY4");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY5", "TLG.CFG.WDAY5");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.WDAY6", "TLG.CFG.WDAY6");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.MONTHLY", "TLG.CFG.MONTHLY");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.YEARLY", "TLG.CFG.YEARLY");
                flags = AddFlag(flags, data.Params, "TLG.FLG.EVENT.ENABLE", "TLG.CFG.ENABLE");

                build.GenerateTag(data, GetTag("EVENT.FLAGS"), DataHelper.ParamU16Hex(flags));
                if (data.Params.ContainsValue("TLG.EVENT.OFFSET")) build.GenerateTag(data, GetTag("EVENT.OFFSET"), data.Params.GetValue("TLG.EVENT.OFFSET"));
                // Event values follow the same rule as the data values: written only when present,
                // copied unchanged.
                if (data.Params.ContainsValue("TLG.EVENT.REPORT.TIME")) build.GenerateTag(data, GetTag("EVENT.REPORT.TIME"), data.Params.GetValue("TLG.EVENT.REPORT.TIME"));
            }
        }

        public override void Remove()
        {
            base.Remove();
        }
 
    }
}
