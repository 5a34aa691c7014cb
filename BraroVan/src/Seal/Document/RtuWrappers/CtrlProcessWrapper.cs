using System;
using System.Collections.Generic;
using Seal.Rtu;
using IxvaBex;
using Seal.Elements;
using Seal.Workspace;
using Seal.Logger;
using Seal.Properties;

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Holds per-instance state for one process block: the register layout version read at
    /// construction and the application wrapper that supplies parameter map tags, map addresses and
    /// condition slots. The block's slot inside the parameter map is the inherited Index, which
    /// each generator reads fresh into its pidx local.
    /// </summary>
    public class CtrlProcessWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Set once at the end of the constructor and cleared by Remove. The generators dereference
        /// it without a null check of their own, so they rely on GenerateTags having tested it
        /// before dispatching.
        /// </summary>
        CtrlAppWrapper _applicationWrapper = null;

        /// <summary>
        /// Register layout version taken from the VER option. Zero selects the reduced flag set in
        /// GenerateTags and skips the P3 to P6 asserts in the constructor. Every value above zero
        /// is handled the same way, so VER 1 and VER 5 give identical output. Among the generators,
        /// only the CHK_AVG one reads it.
        /// </summary>
        uint _version;
        /// <summary>
        /// Read-only view of the layout version. There is no setter, so the value the constructor
        /// stored holds for the wrapper's lifetime.
        /// </summary>
        public uint Version 
        { 
            get 
            {
                return _version;
            }
        }
        
        /// <summary>
        /// The option VER selects the register layout. Version 0 units only have inputs P1 and P2.
        /// Later versions also get P3 to P6 and extra configuration flags.
        /// </summary>
        public CtrlProcessWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
            // Read before any assert because it decides which input tags are checked next. The
            // field is a uint, so there is no negative case: anything other than 0 counts as a
            // later version.
            _version = _object.GetOptionValue("VER");
            if (_version > 0)
            {
                // For a later-version unit, these four asserts together with P1 and P2 below check
                // all six input tags during construction, before any generator calls GetTag on
                // them.
                assertTag("P3");
                assertTag("P4");
                assertTag("P5");
                assertTag("P6");
            }
            // Unlike P3 to P6, these flag and tag asserts run for every version. Only INIT.STATE
            // and ENABLE are asserted as flags here, while GenerateTags also maps IN.RANGE and,
            // for later versions, CND.RANGE and CND.IGNORE through AddFlag.
            assertFlag("PRC.CFG.INIT.STATE");
            assertFlag("PRC.CFG.ENABLE");
            // FLAGS and FUN are the two byte-wide control tags. GenerateTags writes FLAGS and the
            // generators write FUN. P1 and P2 are the inputs that both layouts have.
            assertTag("FLAGS");
            assertTag("FUN");
            assertTag("P1");
            assertTag("P2");
            // Actions and conditions are appended after every tag and flag assert and before the
            // application lookup, so that lookup is the last step of construction.
            appendActions();
            appendConditions();
            // The application wrapper owns the parameter map and the process conditions. Every
            // GenerateTags call does nothing while this lookup returns null.
            _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");
        }

        /// <summary>
        /// True only when both arguments are given and the function declares an interface for the
        /// type's label. A null on either side counts as unsupported.
        /// </summary>
        public static bool CheckFunctionDataType(BaseProcessFunctionWrapper function, PointDataType datatype)
        {
            // Starts at -1, the same not-found value that GetInterfaceIndex returns. A null
            // argument and a missing interface therefore give the same false result.
            int idx = -1;
            if (function != null && datatype != null)
            {
                // Matched by the type's Label, the same key the generators use. Example: a type
                // labelled S16 on a function with no S16 interface yields -1, and the method
                // returns false.
                idx = function.GetInterfaceIndex(datatype.Label);
            }
            return idx != -1;
        }

        /// <summary>
        /// Writes nothing. Tags from this wrapper come only through GenerateTags, which needs the
        /// element data and resolved function that this override does not receive.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
        }

        /// <summary>
        /// Emits the FLAGS tag first, then dispatches on the function key to a generator that fills
        /// FUN, the input tags, the condition flags and the parameter words. Unknown keys leave
        /// only FLAGS written. Nothing is emitted when the application wrapper, data or function is
        /// null.
        /// </summary>
        public void GenerateTags(ProjectBuild build, IElementData data, BaseProcessFunctionWrapper function)
        {
            // All three must be non-null. If any is missing, the method returns without writing
            // FLAGS or any other tag, and without adding a build message.
            if (_applicationWrapper != null && data != null && function != null)
            {
                // The condition slot index defaults to 0 when the element has none.
                int cndidx = data.Params.GetValueS32("CND.IDX", 0);
                // The warning reads PROCESS.FLG.ENABLE, the same parameter that AddFlag maps onto
                // PRC.CFG.ENABLE below, so the warning and the ENABLE bit come from one source.
                if (!data.Params.GetValueBoolean("PROCESS.FLG.ENABLE"))
                {
                    // A disabled block is still built. The warning only tells the user that it
                    // will not run.
                    build.AddWarningMessage(string.Format(Resources.FormatBuildEnableWarning, data.Label), data.Name);
                }
                
                // Accumulator for the FLAGS byte. AddFlag takes the running value and returns a
                // new one, so every call must assign its result back to flags, or the bits set so
                // far are lost.
                uint flags = 0;
                // The flag set differs by version. Version 0 units do not take the condition range
                // and condition ignore bits.
                if (_version > 0)
                {
                    // The later layout maps five parameters in this order: INIT.STATE, IN.RANGE,
                    // CND.RANGE, CND.IGNORE, ENABLE. Each call names the element parameter first
                    // and the target flag second.
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.INIT.STATE", "PRC.CFG.INIT.STATE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.IN.RANGE", "PRC.CFG.IN.RANGE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.CND.RANGE", "PRC.CFG.CND.RANGE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.CND.IGNORE", "PRC.CFG.CND.IGNORE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.ENABLE", "PRC.CFG.ENABLE");
                }
                else
                {
                    // Version 0 maps only three parameters. CND.RANGE and CND.IGNORE values in the
                    // element data have no effect on FLAGS here, even when set.
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.INIT.STATE", "PRC.CFG.INIT.STATE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.IN.RANGE", "PRC.CFG.IN.RANGE");
                    flags = AddFlag(flags, data.Params, "PROCESS.FLG.ENABLE", "PRC.CFG.ENABLE");
                }
                
                // FLAGS is written as a single byte.
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(flags));
                    
                // Each case returns right after its generator, so cases never fall through and
                // exactly one generator runs for a listed key. The cndidx read above is passed
                // unchanged to whichever generator is chosen.
                switch(function.FunctionKeyCode)
                {
                    // BIT resolves its register type from PRM.TYPE, with U32 as the default.
                    // BIT_AND and BIT_OR below ignore PRM.TYPE and always look up the U16
                    // interface.
                    case ProcessFunctionKey.BIT:
                        generateBitParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.BIT_AND:
                        generateBitAndParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.BIT_OR:
                        generateBitOrParams(build, data, cndidx, function);
                        return;
                    // CPY_VAL writes a single threshold in the type's width, the same single-value
                    // layout the comparison functions further down use.
                    case ProcessFunctionKey.CPY_VAL:
                        generateCpyParams(build, data, cndidx, function);
                        return;
                    // ABS and EQU share one generator. They produce the same tag layout and differ
                    // only in the interface index the function returns for FUN.
                    case ProcessFunctionKey.ABS:
                        generateCmpParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.EQU:
                        generateCmpParams(build, data, cndidx, function);
                        return;
                    // The three filtered comparisons share one generator, which puts the ON and
                    // OFF delays ahead of the threshold in the parameter slot.
                    case ProcessFunctionKey.FLT_ABS:
                    case ProcessFunctionKey.FLT_CMP:
                    case ProcessFunctionKey.FLT_EQU:
                        generateFilterCmpParams(build, data, cndidx, function);
                        return;
                    // THR writes threshold and hysteresis only. FLT_THR adds two delays and a
                    // second threshold, so their layouts differ even though the input routing is
                    // alike.
                    case ProcessFunctionKey.THR:
                        generateThrParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.FLT_THR:
                        generateFilterThrParams(build, data, cndidx, function);
                        return;
                    // FLT_LIM's generator writes the same words as FLT_THR's; only the published
                    // parameter descriptions differ.
                    case ProcessFunctionKey.FLT_LIM:
                        generateFilterLimParams(build, data, cndidx, function);
                        return;
                    // The CMP functions split in two: CMP_LST and CMP_GRT take a threshold plus
                    // two weights, and CMP_POW takes only a threshold.
                    case ProcessFunctionKey.CMP_LST:
                        generateCompareLstParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.CMP_GRT:
                        generateCompareGrtParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.CMP_POW:
                        generateComparePowParams(build, data, cndidx, function);
                        return;
                    // TST_AVG and TST_DEV share a single-threshold generator. TST_MAD has its own
                    // because it writes one condition flags tag per output pad.
                    case ProcessFunctionKey.TST_AVG:
                    case ProcessFunctionKey.TST_DEV:
                        generateTestAvgParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.TST_MAD:
                        generateTestMadParams(build, data, cndidx, function);
                        return;
                    // The four arithmetic functions and CPY_TRX share the offset and gain layout.
                    // For integer types the gain is split into a multiplier and a divisor.
                    case ProcessFunctionKey.SUB:
                    case ProcessFunctionKey.ADD:
                    case ProcessFunctionKey.MUL:
                    case ProcessFunctionKey.DIV:
                    case ProcessFunctionKey.CPY_TRX:
                        generateCopyArithmeticParams(build, data, cndidx, function);
                        return;
                    // The two input filters take different parameters: FLT_DIN takes a delay and a
                    // bit mask, and FLT_AIN a single filter time.
                    case ProcessFunctionKey.FLT_DIN:
                        generateFilterDinParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.FLT_AIN:
                        generateFilterAinParams(build, data, cndidx, function);
                        return;
                    // The three LOG functions write only inputs and FUN. Their separate cases give
                    // identical output apart from the interface index.
                    case ProcessFunctionKey.LOG_DELTA:
                        generateLogDeltaParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.LOG_AVG:
                        generateLogAvgParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.LOG_SUM:
                        generateLogSumParams(build, data, cndidx, function);
                        return;
                    // CPY_MAX and CPY_MIN share a generator that, like the LOG ones, writes no
                    // parameter words on success.
                    case ProcessFunctionKey.CPY_MAX:
                    case ProcessFunctionKey.CPY_MIN:
                        generateCopyMaxMinParams(build, data, cndidx, function);
                        return;
                    // CPY_AMPX stores a multiplexer index in one unsigned 16-bit word.
                    case ProcessFunctionKey.CPY_AMPX:
                        generateCopyMultiplexParams(build, data, cndidx, function);
                        return;
                    // CPY_AVG and CHK_AVG both read two decimal values, but CPY_AVG writes them
                    // only for floating types, while CHK_AVG writes them in the float, 32-bit and
                    // 16-bit widths.
                    case ProcessFunctionKey.CPY_AVG:
                        generateCopyAvgParams(build, data, cndidx, function);
                        return;
                    case ProcessFunctionKey.CHK_AVG:
                        generateCheckAvgParams(build, data, cndidx, function);
                        return;
                    // All fourteen MATH keys share one generator. Only MATH_POW is handled
                    // differently there, in how its second input is bound.
                    case ProcessFunctionKey.MATH_ACOS:
                    case ProcessFunctionKey.MATH_ASIN:
                    case ProcessFunctionKey.MATH_ATAN:
                    case ProcessFunctionKey.MATH_COS:
                    case ProcessFunctionKey.MATH_COSH:
                    case ProcessFunctionKey.MATH_SIN:
                    case ProcessFunctionKey.MATH_SINH:
                    case ProcessFunctionKey.MATH_TAN:
                    case ProcessFunctionKey.MATH_TANH:
                    case ProcessFunctionKey.MATH_EXP:
                    case ProcessFunctionKey.MATH_LN:
                    case ProcessFunctionKey.MATH_LG10:
                    case ProcessFunctionKey.MATH_POW:
                    case ProcessFunctionKey.MATH_SQRT:
                        generateCopyMathParams(build, data, cndidx, function);
                        return;
                    // No error or warning is added for a key that reaches this branch.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Drops the reference to the application wrapper before the base class removes this
        /// wrapper.
        /// </summary>
        public override void Remove()
        {
            // Cleared first, so a GenerateTags call after removal finds the null and returns
            // without touching the application's parameter map or condition slots.
            _applicationWrapper = null;
            base.Remove();
        }

        /// <summary>
        /// Turns a decimal gain into an integer multiplier/divisor pair for 16-bit unsigned
        /// registers. The sign is dropped first, so the result is always non-negative. The divisor
        /// is doubled and the gain is scaled with it until the scaled gain is a whole number or
        /// either value would reach 32767. The last pair that fitted is kept. Example: 2.5 gives
        /// 5/2. 0.1 stops at 1638/16384, about 0.09998, because the next step would need a divisor
        /// of 32768. A gain whose whole part is 32767 or more falls back to 1/1.
        /// </summary>
        private void generateU16MulDiv(decimal gain, out decimal mul, out decimal div)
        {
            // Only the unsigned variants take the absolute value, so -1.25 and 1.25 give the same
            // pair, 5/4.
            decimal tempgain = Math.Abs(gain);
            // Math.Truncate keeps the decimal type and drops the fraction toward zero: 1.25
            // becomes 1, which is the multiplier of the first pair.
            decimal tempmul = Math.Truncate(tempgain);
            decimal tempdiv = 1;
            // The whole part is tested before any doubling. 32766.9 passes and keeps 32766/1,
            // because doubling it gives 65533, which breaks the loop on the first pass. 32767.0
            // goes to the unity fallback.
            if (Math.Abs(tempmul) < 32767)
            {
                // The first pair is assigned before the loop, so both out parameters hold a value
                // even when the gain is already whole. Example: 7 never enters the loop and
                // returns 7/1.
                mul = tempmul;
                div = tempdiv;

                // Each pass doubles both terms, so mul/div stays equal to the gain truncated to
                // 1/div. The loop ends when that truncation is exact or a term would leave the
                // 16-bit range.
                while (tempmul != tempgain)
                {
                    // Trace for 1.25: pass one gives 2.5 over 2 and keeps 2/2. Pass two gives 5
                    // over 4, whose truncation equals the scaled gain, so the loop stops with 5/4.
                    // Because the divisor only doubles, at most 15 passes can run before it would
                    // reach 32768 and break.
                    tempgain *= 2;
                    tempdiv *= 2;
                    tempmul = Math.Truncate(tempgain);
                    // Both terms use a strict less-than, so 32767 itself is never produced, and
                    // the largest divisor that can be kept is 16384.
                    if (Math.Abs(tempmul) < 32767 && Math.Abs(tempdiv) < 32767)
                    {
                        // Each accepted pass replaces the pair, so the pair returned is the one
                        // with the largest divisor that still fitted.
                        mul = tempmul;
                        div = tempdiv;
                    }
                    else
                    {
                        // Keeps the previous pair. The new one would exceed the register width,
                        // and overwriting it would lose the approximation already found.
                        break;
                    }
                }
            }
            else
            {
                // A gain too large for the multiplier degrades to unity gain rather than a value
                // that wraps.
                mul = 1;
                // The unity fallback applies to large positive gains and, after Abs, to large
                // negative ones alike: -40000 also yields 1/1.
                div = 1;
            }
        }

        /// <summary>
        /// Same doubling search as the unsigned 16-bit variant, but the sign is kept. Math.Truncate
        /// rounds toward zero, so -1.5 gives -3/2. The limit is checked on the absolute values.
        /// </summary>
        private void generateS16MulDiv(decimal gain, out decimal mul, out decimal div)
        {
            // Unlike the unsigned variant, the sign stays in tempgain, so every scaled value and
            // multiplier carries it. Trace for -0.25: the whole part is 0, pass one gives -0.5
            // with multiplier 0 over 2, and pass two gives -1 over 4, which is exact, so the pair
            // is -1/4.
            decimal tempgain = gain;
            decimal tempmul = Math.Truncate(tempgain);
            decimal tempdiv = 1;
            // The limit is checked on the absolute whole part, so -32766.5 is accepted with
            // -32766/1 as its first pair. It then stops at once, because doubling it gives -65533.
            if (Math.Abs(tempmul) < 32767)
            {
                mul = tempmul;
                div = tempdiv;

                // Same end rule as the unsigned search: the loop ends on an exact scaled value, or
                // on the first pass whose multiplier or divisor reaches 32767 in magnitude.
                while (tempmul != tempgain)
                {
                    tempgain *= 2;
                    tempdiv *= 2;
                    tempmul = Math.Truncate(tempgain);
                    if (Math.Abs(tempmul) < 32767 && Math.Abs(tempdiv) < 32767)
                    {
                        mul = tempmul;
                        div = tempdiv;
                    }
                    else
                    {
                        // As in the unsigned variant, breaking keeps the last pair that fitted,
                        // not the oversized one just computed.
                        break;
                    }
                }
            }
            else
            {
                // A whole part of magnitude 32767 or more loses its sign here: -50000 becomes 1/1,
                // a positive unity gain.
                mul = 1;
                div = 1;
            }
        }

        /// <summary>
        /// 32-bit unsigned counterpart of the gain split, bounded by Int32.MaxValue instead of
        /// 32767. The sign is dropped, so a negative gain yields a positive multiplier. Example:
        /// 0.75 gives 3/4.
        /// </summary>
        private void generateU32MulDiv(decimal gain, out decimal mul, out decimal div)
        {
            // Both terms are bounded by Int32.MaxValue, 2147483647. With the strict test, the
            // largest divisor that can be kept is 2^30 = 1073741824, reached after at most 31
            // passes.
            decimal tempgain = Math.Abs(gain);
            decimal tempmul = Math.Truncate(tempgain);
            decimal tempdiv = 1;
            // Whole parts from 2147483647 upward fall back to 1/1. Below that, the first pair is
            // the truncated gain over 1.
            if (Math.Abs(tempmul) < Int32.MaxValue)
            {
                mul = tempmul;
                div = tempdiv;

                // A decimal fraction such as 0.1 never becomes exact under doubling, since 0.1
                // times 2^n always keeps a fractional part. The loop then ends through the limit
                // break, here on the pass whose divisor would be 2^31.
                while (tempmul != tempgain)
                {
                    tempgain *= 2;
                    tempdiv *= 2;
                    tempmul = Math.Truncate(tempgain);
                    if (Math.Abs(tempmul) < Int32.MaxValue && Math.Abs(tempdiv) < Int32.MaxValue)
                    {
                        mul = tempmul;
                        div = tempdiv;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // Same unity fallback as the 16-bit variants, only with the wider bound.
                mul = 1;
                div = 1;
            }
        }

        /// <summary>
        /// 32-bit signed counterpart. The sign stays on the multiplier, and the divisor is always a
        /// positive power of two.
        /// </summary>
        private void generateS32MulDiv(decimal gain, out decimal mul, out decimal div)
        {
            // The sign is kept as in the signed 16-bit search. Example: -2.5 has whole part -2,
            // then -5 over 2 is exact, so the pair is -5/2.
            decimal tempgain = gain;
            decimal tempmul = Math.Truncate(tempgain);
            decimal tempdiv = 1;
            // The limit compares magnitudes, so a negative gain and a positive gain of the same
            // size take the same number of passes.
            if (Math.Abs(tempmul) < Int32.MaxValue)
            {
                mul = tempmul;
                div = tempdiv;

                while (tempmul != tempgain)
                {
                    tempgain *= 2;
                    tempdiv *= 2;
                    tempmul = Math.Truncate(tempgain);
                    if (Math.Abs(tempmul) < Int32.MaxValue && Math.Abs(tempdiv) < Int32.MaxValue)
                    {
                        mul = tempmul;
                        div = tempdiv;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // A gain whose whole part has a magnitude of 2147483647 or more ends here and is
                // written as 1/1.
                mul = 1;
                div = 1;
            }
        }

        /// <summary>
        /// Writes zero to the six parameter words of slot idx. This keeps words that no parameter
        /// fills from carrying stale values when the function cannot be configured. Six is the
        /// widest layout written here: three 32-bit values, or two 16-bit delays plus two 32-bit
        /// values.
        /// </summary>
        private void generateNullParams(ProjectBuild build, IElementData data, int idx)
        {
            // Word indexes 0 to 5 of slot idx are written as 16-bit zeros. Unlike the typed
            // packers, no map address is published, so the zeroed words get no named map entry.
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 0), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 1), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 2), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 3), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 4), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, 5), DataHelper.ParamU16Hex(0));
        }
        
        /// <summary>
        /// Packs a value as a 32-bit float into two consecutive parameter words starting at
        /// wordidx. It publishes the map address of the first word and returns the index after the
        /// second. Callers chain the return value, so the call order fixes the register layout the
        /// device expects.
        /// </summary>
        private int generateF32Param(ProjectBuild build, IElementData data, int idx, int wordidx, BaseProcessFunctionWrapper function, string label, string description, decimal value)
        {
            // Two ints receive the two 16-bit halves. SetRegF32 decides their order, and the two
            // tags below follow array order.
            int[] regs = new int[2];
            // The decimal-to-float cast can lose precision for values with more than about seven
            // significant digits.
            ModbusHelper.SetRegF32((float)value, regs);
            // The address is published before wordidx is advanced, so it names the first word of
            // the pair.
            build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.F32, String.Format("{0}_{1}_{2}", data.Label, function.Label, label), string.Format(Resources.FormatProcessControlParamMapAddress, data.Label, function.Label, description), data.Name);
            // The post-increment writes word wordidx and then moves on: called with wordidx 2,
            // this pair fills words 2 and 3, and the method returns 4. The (uint) cast
            // reinterprets the int without a range check in C#'s default unchecked context.
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));
            // The return value is always the input wordidx plus 2, so three chained F32 values
            // starting at 0 end at 6.
            return wordidx;
        }

        /// <summary>
        /// Packs a value as a signed 32-bit integer into two words. The decimal-to-long cast drops
        /// any fraction toward zero, so 2.9 is stored as 2.
        /// </summary>
        private int generateS32Param(ProjectBuild build, IElementData data, int idx, int wordidx, BaseProcessFunctionWrapper function, string label, string description, decimal value)
        {
            int[] regs = new int[2];
            // The explicit decimal-to-long conversion drops the fraction and throws
            // OverflowException for magnitudes beyond the long range. What happens to values
            // outside 32 bits is decided by SetRegS32.
            ModbusHelper.SetRegS32((long)value, regs);
            // The published name joins the element label, the function label and the parameter
            // label with underscores: an element labelled PC1 running THR with parameter HYS is
            // named PC1_THR_HYS. The description comes from a resource format filled with the same
            // labels.
            build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.S32, String.Format("{0}_{1}_{2}", data.Label, function.Label, label), string.Format(Resources.FormatProcessControlParamMapAddress, data.Label, function.Label, description), data.Name);
            // Two words, as in the float packer. Starting at word 2, this fills words 2 and 3 and
            // returns 4.
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));
            return wordidx;
        }

        /// <summary>
        /// Packs a value as an unsigned 32-bit integer into two words. Any fraction is dropped
        /// toward zero.
        /// </summary>
        private int generateU32Param(ProjectBuild build, IElementData data, int idx, int wordidx, BaseProcessFunctionWrapper function, string label, string description, decimal value)
        {
            int[] regs = new int[2];
            // SetRegU32 also receives a long, so a negative decimal reaches it as a negative
            // number. How it stores such a value is up to that helper.
            ModbusHelper.SetRegU32((long)value, regs);
            // Published with type U32, so this map entry differs from the S32 packer's entry only
            // in its type key.
            build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.U32, String.Format("{0}_{1}_{2}", data.Label, function.Label, label), string.Format(Resources.FormatProcessControlParamMapAddress, data.Label, function.Label, description), data.Name);
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));
            return wordidx;
        }

        /// <summary>
        /// Packs a value as a signed 16-bit integer into one word and returns wordidx + 1.
        /// </summary>
        private int generateS16Param(ProjectBuild build, IElementData data, int idx, int wordidx, BaseProcessFunctionWrapper function, string label, string description, decimal value)
        {
            int[] regs = new int[1];
            // The value is truncated to a long before packing, so 12.8 is packed as 12. Only one
            // register is filled.
            ModbusHelper.SetRegS16((long)value, regs);
            // The map address names the single word at wordidx, so two chained calls starting at 0
            // publish consecutive addresses for words 0 and 1.
            build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.S16, String.Format("{0}_{1}_{2}", data.Label, function.Label, label), string.Format(Resources.FormatProcessControlParamMapAddress, data.Label, function.Label, description), data.Name);
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            return wordidx;
        }

        /// <summary>
        /// Packs a value as an unsigned 16-bit integer into one word and returns wordidx + 1.
        /// </summary>
        private int generateU16Param(ProjectBuild build, IElementData data, int idx, int wordidx, BaseProcessFunctionWrapper function, string label, string description, decimal value)
        {
            int[] regs = new int[1];
            // As in the signed 16-bit packer, the fraction is dropped first: a delay of 250.9
            // becomes 250.
            ModbusHelper.SetRegU16((long)value, regs);
            build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.U16, String.Format("{0}_{1}_{2}", data.Label, function.Label, label), string.Format(Resources.FormatProcessControlParamMapAddress, data.Label, function.Label, description), data.Name);
            // Returns after one increment, so ON and OFF delays written from word 0 leave the next
            // value to start at word 2.
            build.GenerateTag(data, _applicationWrapper.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            return wordidx;
        }

        /// <summary>
        /// BIT function. The mask and flags are taken as values 0 and 1 of PROCESS.PRM.VAL. The
        /// register type defaults to U32 when no parameter type is set. Types of four bytes or more
        /// use two 32-bit words each, narrower types one 16-bit word each.
        /// </summary>
        private void generateBitParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            // Stays -1 until a type resolves. Here it is used only for the interface test below.
            int funidx = -1;
            // The parameter map slot for this block, inherited from the base wrapper. It is passed
            // as idx to every packer and to generateNullParams.
            int pidx = Index;
            // hasparams is cleared as soon as any input is bound, and haseffect is cleared by a
            // non-zero mask. The warning fires only when an input is bound and the mask is zero.
            bool hasparams = true;
            bool haseffect = true;

            PointDataType datatype = null;
            // Inputs are bound only when present. Each bound input clears hasparams, which arms
            // the no-effect check further down.
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            // An unknown PRM.TYPE string leaves datatype null. This generator then writes nothing
            // further and adds no message, unlike the generators that report a data type error.
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                // The default register type for BIT is U32, not the F32 that most other generators
                // default to.
                datatype = build.Document.Variables.GetDataType("U32");
            }

            if (datatype != null)
            {
                // The type's label picks the interface. A result of -1 means the function has none
                // for that type and leads to the error branch.
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    // FUN carries the interface index as one byte, so it is written only after the
                    // index is known not to be -1.
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    // EntryState applies when PROCESS.CONDITION is absent. A stored integer is
                    // cast to the enum as is, because C# enum casts do not check that the value is
                    // defined.
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    // The condition slot comes from the application wrapper at index cndidx, so
                    // two blocks with the same CND.IDX write to the same slot.
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    // Mask and flags are positions 0 and 1 of the same PROCESS.PRM.VAL list; the
                    // second argument selects the position.
                    UInt32 mask = data.Params.GetValueU32("PROCESS.PRM.VAL", 0);
                    UInt32 flags = data.Params.GetValueU32("PROCESS.PRM.VAL", 1);
                    if (mask != 0) haseffect = false;
                    // Examples: P1 bound and mask 0 gives the warning; no inputs bound and mask 0
                    // gives none; P1 bound and a non-zero mask gives none. The block is built in
                    // every case.
                    if (!hasparams && haseffect)
                    {
                        build.AddWarningMessage(string.Format(Resources.FormatBuildFunctionNoEffectsWarning, data.Label, function.Label), data.Name);
                    }
                    // Both values are read as UInt32 and convert implicitly to the decimal
                    // parameter. For types of 4 bytes or more, MSK fills words 0 and 1 and FLG
                    // fills words 2 and 3.
                    if (datatype.Bytes >= 4)
                    {
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "MSK", "Bit Mask", mask);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "FLG", "Bit Flags", flags);
                    }
                    else
                    {
                        // For narrower types, MSK is word 0 and FLG is word 1, and this path
                        // leaves the rest of the slot unwritten.
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "MSK", "Bit Mask", mask);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "FLG", "Bit Flags", flags);
                    }
                }
                else
                {
                    // Reached when the type resolved but the function has no interface for its
                    // label.
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    // FUN 255 marks the function as unconfigured. The condition flags are written
                    // in their inactive state and the parameter words are zeroed, so the device
                    // gets a consistent block despite the error.
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
        }

        /// <summary>
        /// BIT_AND function. It always uses the U16 interface and writes two mask/flag pairs into
        /// four consecutive 16-bit words: MSK1, FLG1, MSK2, FLG2.
        /// </summary>
        private void generateBitAndParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            // The interface is always looked up under U16, and PRM.TYPE is never read, so no data
            // type error can arise in this generator.
            int funidx = function.GetInterfaceIndex("U16");
            bool hasparams = true;
            bool haseffect = true;

            // Input binding mirrors the BIT generator, including the hasparams bookkeeping that
            // feeds the warning.
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                ConditionMode mode = ConditionMode.EntryState;
                if (data.Params.ContainsValue("PROCESS.CONDITION"))
                {
                    mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                }
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                // Four values, positions 0 to 3 of PROCESS.PRM.VAL, become two mask and flag
                // pairs.
                UInt32 mask1 = data.Params.GetValueU32("PROCESS.PRM.VAL", 0);
                UInt32 flags1 = data.Params.GetValueU32("PROCESS.PRM.VAL", 1);
                UInt32 mask2 = data.Params.GetValueU32("PROCESS.PRM.VAL", 2);
                UInt32 flags2 = data.Params.GetValueU32("PROCESS.PRM.VAL", 3);
                // The block counts as effective when either mask is non-zero.
                if (mask1 != 0 || mask2 != 0) haseffect = false;
                // Example: P2 bound, mask1 0 and mask2 non-zero gives no warning, because the
                // second mask counts.
                if (!hasparams && haseffect)
                {
                    build.AddWarningMessage(string.Format(Resources.FormatBuildFunctionNoEffectsWarning, data.Label, function.Label), data.Name);
                }
                // Each call adds one word, so the four values land on words 0, 1, 2 and 3.
                // Swapping two calls would swap their registers on the device.
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "MSK1", "Bit Mask 1", mask1);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "FLG1", "Bit Flags 1", flags1);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "MSK2", "Bit Mask 2", mask2);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "FLG2", "Bit Flags 2", flags2);
            }
            else
            {
                // Reached when the function has no U16 interface. Condition flags go inactive, and
                // words 0 to 5 are zeroed, which covers the four words the success path uses.
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                generateNullParams(build, data, pidx);
            }
        }

        /// <summary>
        /// BIT_OR function. It uses the same four-word layout and the same no-effect warning as
        /// BIT_AND.
        /// </summary>
        private void generateBitOrParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            // Same fixed U16 lookup as BIT_AND, independent of PRM.TYPE.
            int funidx = function.GetInterfaceIndex("U16");
            bool hasparams = true;
            bool haseffect = true;

            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                hasparams = false;
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                // Condition mode handling matches the BIT_AND generator.
                ConditionMode mode = ConditionMode.EntryState;
                if (data.Params.ContainsValue("PROCESS.CONDITION"))
                {
                    mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                }
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                UInt32 mask1 = data.Params.GetValueU32("PROCESS.PRM.VAL", 0);
                UInt32 flags1 = data.Params.GetValueU32("PROCESS.PRM.VAL", 1);
                UInt32 mask2 = data.Params.GetValueU32("PROCESS.PRM.VAL", 2);
                UInt32 flags2 = data.Params.GetValueU32("PROCESS.PRM.VAL", 3);
                // Word layout matches BIT_AND: MSK1 in word 0, FLG1 in 1, MSK2 in 2, FLG2 in 3.
                // The words are written before the warning check here, which changes only the
                // order of build messages, not the tags.
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "MSK1", "Bit Mask 1", mask1);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "FLG1", "Bit Flags 1", flags1);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "MSK2", "Bit Mask 2", mask2);
                wordidx = generateS16Param(build, data, pidx, wordidx, function, "FLG2", "Bit Flags 2", flags2);
                // Same warning rule as BIT_AND: at least one input bound and both masks zero.
                if (mask1 != 0 || mask2 != 0) haseffect = false;
                if (!hasparams && haseffect)
                {
                    build.AddWarningMessage(string.Format(Resources.FormatBuildFunctionNoEffectsWarning, data.Label, function.Label), data.Name);
                }
            }
            else
            {
                // Error path identical to the BIT_AND one: FUN 255, inactive conditions, zeroed
                // slot.
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                generateNullParams(build, data, pidx);
            }
        }

        /// <summary>
        /// Copy function. It writes a single threshold in the parameter type's width, with F32 as
        /// the default type. A two-byte type writes one word, a four-byte or floating type writes
        /// two.
        /// </summary>
        private void generateCpyParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            // An input without a PROCESS.P1 or PROCESS.P2 value gets no tag here, unlike the THR
            // family, which writes 255 into an unbound slot.
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                // F32 is the default when PRM.TYPE is absent. A PRM.TYPE naming no known type
                // leaves datatype null and leads to the data type error at the end.
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // The threshold is read as a decimal, so one value serves the float, 32-bit
                    // and 16-bit packers.
                    decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    // Floating is tested before width, so a 4-byte float type goes to the F32
                    // packer and never reaches the integer branches.
                    if (datatype.IsFloating)
                    {
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // Every 4-byte integer type uses the signed packer here. IsSigned is not
                        // consulted, so a U32 type also produces an S32 map entry.
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                    else if (datatype.Bytes == 2)
                    {
                        // A type of any other width, such as a single byte, still gets FUN and
                        // condition flags but no parameter word.
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                // An unknown parameter type adds an error and writes no FUN, condition or
                // parameter tags for this block.
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// Used for both ABS and EQU. It writes a single threshold in the parameter type's width,
        /// with F32 as the default.
        /// </summary>
        private void generateCmpParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            // Input binding, type default and threshold packing follow the CPY_VAL generator line
            // for line.
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                // The interface index returned here is what tells ABS and EQU apart in the output,
                // since both run this code.
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // Position 0 of PROCESS.PRM.VAL is the only parameter read.
                    decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    if (datatype.IsFloating)
                    {
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                    else if (datatype.Bytes == 2)
                    {
                        // 16-bit types use the signed packer, whose word holds -32768 to 32767.
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                 }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                // Reached when PRM.TYPE names no known type. Beyond any inputs already bound, no
                // FUN, condition or parameter tag is written.
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// Writes FUN and the condition flags only, then zeroes all six parameter words whether or
        /// not the type matched. The default type here is U16.
        /// </summary>
        private void generateEquParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            // Same inputs and type resolution as the comparison generator, but with U16 as the
            // default type.
            int pidx = Index;
            int funidx = -1;
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("U16");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    // On success, only FUN and the condition flags are written; no threshold is
                    // packed.
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                }
                else
                {
                    // On a missing interface, FUN becomes 255 and the conditions go inactive. The
                    // zeroing after this if/else then runs for both branches.
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                }

                //clear all used parameter words
                generateNullParams(build, data, pidx);
            }
            else
            {
                // With no resolved type, the zeroing is skipped along with everything else.
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// FLT_ABS, FLT_CMP and FLT_EQU. Layout: word 0 is the ON delay, word 1 the OFF delay, then
        /// the threshold from word 2. The threshold follows the type's sign and width.
        /// </summary>
        private void generateFilterCmpParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // The threshold is position 0 but is written last, after the two delays read
                    // from positions 1 and 2, so list position and word position differ.
                    decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    UInt32 ondelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 1);
                    UInt32 offdelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 2);
                    // Delays are always unsigned 16-bit, whatever the threshold type. Example with
                    // F32: DON in word 0, DOFF in word 1, THR in words 2 and 3.
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DON", "Delay State ON", ondelay);
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DOFF", "Delay State OFF", offdelay);
                    if (datatype.IsFloating)
                    {
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // This generator does distinguish signed from unsigned, so a U32 type gets
                        // a U32 map entry here, unlike in the CPY_VAL and comparison generators.
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        }
                        else
                        {
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        }
                    }
                    else if (datatype.Bytes == 2)
                    {
                        // A 2-byte type gives a three-word layout: DON 0, DOFF 1, THR 2.
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        }
                        else
                        {
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        }
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// THR function with threshold and hysteresis, both in the parameter type's width. Both
        /// inputs are always written. An unbound slot gets 255, which overwrites any earlier
        /// binding.
        /// </summary>
        private void generateThrParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            
            // Option 0 applies when PROCESS.PRM.OPT is absent.
            int opt = 0;
            if (data.Params.ContainsValue("PROCESS.PRM.OPT"))
            {
                opt = data.Params.GetValueS32("PROCESS.PRM.OPT");
            }
            // Option 1 routes the user's first input to the P2 slot and marks P1 unused. Any other
            // option uses P1 directly and marks P2 unused.
            if (opt == 1)
            {
                // Example with option 1: a PROCESS.P1 binding ends up in the P2 tag, and P1
                // receives 255. PROCESS.P2 is never read by this generator.
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
                }
                build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
            }
            else
            {
                // Default routing: PROCESS.P1 goes to the P1 tag, or 255 when it is absent.
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
                }
                // P2 is written as 255 even when the element holds a PROCESS.P2 value.
                build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // Threshold and hysteresis are positions 0 and 1 of PROCESS.PRM.VAL.
                    decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    decimal hysteresis = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
                    if (datatype.IsFloating)
                    {
                        // Float layout: THR in words 0 and 1, HYS in words 2 and 3.
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // 32-bit integer types use the signed packer whatever IsSigned says. The
                        // 16-bit branch does the same, giving THR in word 0 and HYS in word 1.
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                    }
                    else if (datatype.Bytes == 2)
                    {
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// FLT_THR. Layout: ON delay, OFF delay, then THR1, THR2 and HYS in the type's sign and
        /// width. For a 32-bit type this fills 2 + 3×2 = 8 words.
        /// </summary>
        private void generateFilterThrParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            
            // Input routing repeats the THR generator: option 1 places the user's first input in
            // the P2 slot and marks P1 with 255.
            int opt = 0;
            if (data.Params.ContainsValue("PROCESS.PRM.OPT"))
            {
                opt = data.Params.GetValueS32("PROCESS.PRM.OPT");
            }
            // Option 1 moves the single input into the P2 slot, as in the THR function.
            if (opt == 1)
            {
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
                }
                build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
            }
            else
            {
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
                }
                build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // Positions 0 to 2 hold the thresholds and hysteresis, and positions 3 and 4
                    // the delays, yet the delays are written first.
                    decimal threshold1 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    decimal threshold2 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
                    decimal hysteresis = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
                    UInt32 ondelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 3);
                    UInt32 offdelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 4);
                    // Delays occupy words 0 and 1 for every type.
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DON", "Delay State ON", ondelay);
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DOFF", "Delay State OFF", offdelay);
                    if (datatype.IsFloating)
                    {
                        // Float layout: THR1 in words 2 and 3, THR2 in 4 and 5, HYS in 6 and 7.
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR1", "Threshold1", threshold1);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR2", "Threshold2", threshold2);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // Signedness selects S32 or U32 packing, and each value still takes two
                        // words.
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR1", "Threshold1", threshold1);
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR2", "Threshold2", threshold2);
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                        else
                        {
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "THR1", "Threshold1", threshold1);
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "THR2", "Threshold2", threshold2);
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                    }
                    else if (datatype.Bytes == 2)
                    {
                        // 16-bit layout: DON 0, DOFF 1, THR1 2, THR2 3, HYS 4, five words in all.
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR1", "Threshold1", threshold1);
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR2", "Threshold2", threshold2);
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                        else
                        {
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "THR1", "Threshold1", threshold1);
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "THR2", "Threshold2", threshold2);
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// FLT_LIM. Same word layout and input routing as FLT_THR. Only the published descriptions
        /// differ.
        /// </summary>
        private void generateFilterLimParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            
            // Option handling and input routing are identical to FLT_THR.
            int opt = 0;
            if (data.Params.ContainsValue("PROCESS.PRM.OPT"))
            {
                opt = data.Params.GetValueS32("PROCESS.PRM.OPT");
            }
            if (opt == 1)
            {
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
                }
                build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
            }
            else
            {
                if (data.Params.ContainsValue("PROCESS.P1"))
                {
                    build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
                }
                else
                {
                    build.GenerateTag(data, GetTag("P1"), DataHelper.ParamU8Hex(255));
                }
                build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // List positions match FLT_THR: thresholds and hysteresis at 0 to 2, delays at
                    // 3 and 4.
                    decimal threshold1 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    decimal threshold2 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
                    decimal hysteresis = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
                    UInt32 ondelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 3);
                    UInt32 offdelay = data.Params.GetValueU32("PROCESS.PRM.VAL", 4);
                    // The word layout equals FLT_THR's. The descriptions here write Threshold 1
                    // and Threshold 2 with a space, and that is all that changes in the published
                    // map.
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DON", "Delay State ON", ondelay);
                    wordidx = generateU16Param(build, data, pidx, wordidx, function, "DOFF", "Delay State OFF", offdelay);
                    if (datatype.IsFloating)
                    {
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR1", "Threshold 1", threshold1);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR2", "Threshold 2", threshold2);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // Signed and unsigned 32-bit types split as in FLT_THR.
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR1", "Threshold 1", threshold1);
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR2", "Threshold 2", threshold2);
                            wordidx = generateS32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                        else
                        {
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "THR1", "Threshold 1", threshold1);
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "THR2", "Threshold 2", threshold2);
                            wordidx = generateU32Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                    }
                    else if (datatype.Bytes == 2)
                    {
                        if (datatype.IsSigned)
                        {
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR1", "Threshold 1", threshold1);
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR2", "Threshold 2", threshold2);
                            wordidx = generateS16Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                        else
                        {
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "THR1", "Threshold 1", threshold1);
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "THR2", "Threshold 2", threshold2);
                            wordidx = generateU16Param(build, data, pidx, wordidx, function, "HYS", "Hysteresis", hysteresis);
                        }
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// CMP_LST. Writes the threshold and two weights in the order THR, WG1, WG2.
        /// </summary>
        private void generateCompareLstParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
        {
            int pidx = Index;
            int funidx = -1;
            if (data.Params.ContainsValue("PROCESS.P1"))
            {
                build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
            }
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            
            PointDataType datatype = null;
            if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                datatype = build.Document.Variables.GetDataType("F32");
            }
            
            if (datatype != null)
            {
                funidx = function.GetInterfaceIndex(datatype.Label);
                if (funidx != -1)
                {
                    int wordidx = 0;
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                    ConditionMode mode = ConditionMode.EntryState;
                    if (data.Params.ContainsValue("PROCESS.CONDITION"))
                    {
                        mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                    }
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                    
                    // Positions 0 to 2 give threshold, weight 1 and weight 2, in the same order as
                    // the words.
                    decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                    decimal weight1 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
                    decimal weight2 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
                    if (datatype.IsFloating)
                    {
                        // The float layout fills six words: THR in 0 and 1, WG1 in 2 and 3, WG2 in
                        // 4 and 5. That is the same count generateNullParams zeroes.
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                        wordidx = generateF32Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
                    }
                    else if(datatype.Bytes == 4)
                    {
                        // Every 4-byte integer type goes through the signed packer, as in CPY_VAL.
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
                    }
                    else if (datatype.Bytes == 2)
                    {
                        // 16-bit layout: three single words, 0 to 2.
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                    build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                    generateNullParams(build, data, pidx);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
            }
        }

        /// <summary>
        /// CMP_GRT. Same THR, WG1, WG2 layout as CMP_LST.
        /// </summary>
        private void generateCompareGrtParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
  {
      // Code and layout match CMP_LST; only the FUN interface index and the function label in
      // published names differ.
      int pidx = Index;
      int funidx = -1;
      if (data.Params.ContainsValue("PROCESS.P1"))
      {
          build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
      }
      if (data.Params.ContainsValue("PROCESS.P2"))
      {
          build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
      }
      
      PointDataType datatype = null;
      if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
      {
          datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
      }
      else
      {
          datatype = build.Document.Variables.GetDataType("F32");
      }
      
      if (datatype != null)
      {
          funidx = function.GetInterfaceIndex(datatype.Label);
          if (funidx != -1)
          {
              int wordidx = 0;
              build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
              ConditionMode mode = ConditionMode.EntryState;
              if (data.Params.ContainsValue("PROCESS.CONDITION"))
              {
                  mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
              }
              build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
              
              // Weights are read as decimals. Integer layouts drop the fraction when packing, so a
              // weight of 0.5 on an S16 type is stored as 0.
              decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
              decimal weight1 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
              decimal weight2 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
              if (datatype.IsFloating)
              {
                  wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                  wordidx = generateF32Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                  wordidx = generateF32Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
              }
              else if(datatype.Bytes == 4)
              {
                  wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                  wordidx = generateS32Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                  wordidx = generateS32Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
              }
              else if (datatype.Bytes == 2)
              {
                  wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                  wordidx = generateS16Param(build, data, pidx, wordidx, function, "WG1", "Weight 1", weight1);
                  wordidx = generateS16Param(build, data, pidx, wordidx, function, "WG2", "Weight 2", weight2);
              }
          }
          else
          {
              build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
              build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
              build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
              generateNullParams(build, data, pidx);
          }
      }
      else
      {
          build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
      }
  }

  /// <summary>
  /// CMP_POW. Writes a single threshold in the parameter type's width.
  /// </summary>
  private void generateComparePowParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
  {
      // Single-threshold layout like CPY_VAL, with F32 as the default type.
      int pidx = Index;
      int funidx = -1;
      if (data.Params.ContainsValue("PROCESS.P1"))
      {
          build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
      }
      if (data.Params.ContainsValue("PROCESS.P2"))
      {
          build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
      }
      
      PointDataType datatype = null;
      if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
      {
          datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
      }
      else
      {
          datatype = build.Document.Variables.GetDataType("F32");
      }
      
      if (datatype != null)
      {
          funidx = function.GetInterfaceIndex(datatype.Label);
          if (funidx != -1)
          {
              int wordidx = 0;
              build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
              ConditionMode mode = ConditionMode.EntryState;
              if (data.Params.ContainsValue("PROCESS.CONDITION"))
              {
                  mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
              }
              build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
              
              // Only position 0 is read; any further values in PROCESS.PRM.VAL are ignored.
              decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
              if (datatype.IsFloating)
              {
                  // A float threshold fills words 0 and 1, and the rest of the slot is left
                  // unwritten on this path.
                  wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
              }
              else if(datatype.Bytes == 4)
              {
                  wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
              }
              else if (datatype.Bytes == 2)
              {
                  wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
              }
          }
          else
          {
              build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
              build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
              build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
              generateNullParams(build, data, pidx);
          }
      }
      else
      {
          build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
      }
    }

    /// <summary>
    /// Shared by TST_AVG and TST_DEV. Writes a single threshold.
    /// </summary>
    private void generateTestAvgParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        // Serves TST_AVG and TST_DEV, which differ only in the interface index written to FUN.
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
        
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                ConditionMode mode = ConditionMode.EntryState;
                if (data.Params.ContainsValue("PROCESS.CONDITION"))
                {
                    mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                }
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), mode);
                
                // As in the other single-threshold generators, the 16-bit path writes one word and
                // the float and 32-bit paths write two.
                decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                if (datatype.IsFloating)
                {
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
                else if(datatype.Bytes == 4)
                {
                    wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
                else if (datatype.Bytes == 2)
                {
                    wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx), false, ConditionMode.EntryState);
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// TST_MAD. Writes one condition flags tag per output pad, taken from consecutive condition
    /// slots starting at the element's CND.IDX. With OUT.PADS at 0, no condition flags are written.
    /// </summary>
    private void generateTestMadParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
        
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                // One mode is read and applied to every pad.
                ConditionMode mode = ConditionMode.EntryState;
                if (data.Params.ContainsValue("PROCESS.CONDITION"))
                {
                    mode = (ConditionMode)data.Params.GetValueS32("PROCESS.CONDITION");
                }
                // OUT.PADS is read again on each iteration, and a zero or negative count skips the
                // loop. Example: CND.IDX 4 with three pads writes condition slots 4, 5 and 6.
                for (int i = 0; i < data.Params.GetValueS32("OUT.PADS"); i++)
                {
                    // cndidx is advanced per pad, so pad n uses condition slot CND.IDX + n.
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx++), mode);
                }
                
                // Threshold packing matches TST_AVG and runs after all pad conditions are written.
                decimal threshold = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
                if (datatype.IsFloating)
                {
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
                else if(datatype.Bytes == 4)
                {
                    wordidx = generateS32Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
                else if (datatype.Bytes == 2)
                {
                    wordidx = generateS16Param(build, data, pidx, wordidx, function, "THR", "Threshold", threshold);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                // The error path walks the same pad count so that every condition slot the block
                // owns is cleared.
                for (int i = 0; i < data.Params.GetValueS32("OUT.PADS"); i++)
                {
                    build.GenerateConditionFlagsTag(data, _applicationWrapper.GetProcessCondition(cndidx++), false, ConditionMode.EntryState);
                }
                // The parameter slot is zeroed after the pad conditions are cleared.
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
   
    }

    /// <summary>
    /// SUB, ADD, MUL, DIV and CPY_TRX. Float types store the offset and gain directly. Integer
    /// types store the offset, then the gain split into a multiplier and divisor, because the
    /// device gets no fractional gain there. No condition flags are written for these functions.
    /// </summary>
    private void generateCopyArithmeticParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        // This generator binds all six inputs when present, P3 to P6 included.
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            // F32 is the default, so an element without PRM.TYPE gets a float offset and gain.
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // Offset and gain are read before the type is checked. With no resolved type they are read
        // but never used.
        decimal offset = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        decimal gain = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                // FUN is written but no condition flags, since these functions take no condition
                // slot.
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                
                if (datatype.IsFloating)
                {
                    // Float layout: OFFSET in words 0 and 1, GAIN in words 2 and 3.
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "GAIN", "Copy Gain", gain);
                }
                else if (datatype.Bytes >= 4)
                {
                    // The defaults of 1 are overwritten by the out parameters. Example: gain 0.5
                    // on an S16 type gives MUL 1, DIV 2.
                    decimal mul, div;
                    if (datatype.IsSigned)
                    {
                        mul = 1;
                        div = 1;
                        // Example for S32: gain 1.5 gives 3/2, and -0.75 gives -3/4. OFFSET then
                        // fills words 0 and 1, MUL 2 and 3, DIV 4 and 5.
                        generateS32MulDiv(gain, out mul, out div);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                    else
                    {
                        mul = 1;
                        div = 1;
                        // The unsigned split drops the gain's sign, so -0.75 gives 3/4 here.
                        generateU32MulDiv(gain, out mul, out div);
                        // OFFSET is packed unsigned as well, and its fraction is dropped before
                        // SetRegU32 sees it.
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                }
                else if (datatype.Bytes == 2)
                {
                    decimal mul, div;
                    if (datatype.IsSigned)
                    {
                        mul = 1;
                        div = 1;
                        // The signed 16-bit layout uses three words: OFFSET 0, MUL 1, DIV 2.
                        // Example: gain 3.25 goes 3, then 6.5 over 2, then 13 over 4, which is
                        // exact, so MUL is 13 and DIV 4.
                        generateS16MulDiv(gain, out mul, out div);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                    else
                    {
                        mul = 1;
                        div = 1;
                        // Unsigned 16-bit split, in words 0 to 2 as in the signed case. A gain of
                        // 40000 falls back to MUL 1 and DIV 1.
                        generateU16MulDiv(gain, out mul, out div);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }   
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                // Unlike the condition-based functions, the error path here clears only FUN and
                // the parameters. There are no condition flags to reset.
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// FLT_DIN. Writes the delay from value 0 and the bit mask from value 2 as two 32-bit words
    /// each, whatever the data type. Value 1 is not read here.
    /// </summary>
    private void generateFilterDinParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // Both values are read as decimals and truncated when packed, so a delay of 100.6 is
        // stored as 100.
        decimal delayon = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        decimal mask = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
        if (datatype != null)
        {
            // The data type serves only to choose the interface; it does not change the word
            // layout below.
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                
                // DEL fills words 0 and 1 and MSK fills words 2 and 3, both as unsigned 32-bit
                // values.
                wordidx = generateU32Param(build, data, pidx, wordidx, function, "DEL", "Delay", delayon);
                wordidx = generateU32Param(build, data, pidx, wordidx, function, "MSK", "BitMask", mask);
            }
            else
            {
                // The error path has no condition flags to clear, since this function writes none
                // on success either.
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// FLT_AIN. Writes the filter time as one unsigned 32-bit value.
    /// </summary>
    private void generateFilterAinParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // The filter time is position 0 of PROCESS.PRM.VAL. With no resolved type it is read but
        // never used.
        decimal time = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                // TIME occupies words 0 and 1 for every type that has an interface, float
                // included.
                wordidx = generateU32Param(build, data, pidx, wordidx, function, "TIME", "Filter Time", time);
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// LOG_DELTA needs only inputs and FUN. No parameter words are written on success.
    /// </summary>
    private void generateLogDeltaParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        // pidx is needed only on the error path, where the slot is zeroed.
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                // Apart from the inputs, the interface index written here is the only output, and
                // it is the only one that depends on PRM.TYPE.
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
            }
            else
            {
                // Error path: FUN 255 and a zeroed slot, with no condition flags.
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// LOG_SUM needs only inputs and FUN. No parameter words are written on success.
    /// </summary>
    private void generateLogSumParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        // Same structure as the LOG_DELTA generator: up to six inputs, then FUN.
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                // As with LOG_DELTA, FUN is the only tag beyond the inputs on success.
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// LOG_AVG needs only inputs and FUN. No parameter words are written on success.
    /// </summary>
    private void generateLogAvgParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        // Same structure as the other LOG generators. Only the interface index chosen by the
        // function differs.
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// Shared by CPY_MAX and CPY_MIN. These need only inputs and FUN.
    /// </summary>
    private void generateCopyMaxMinParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        // CPY_MAX and CPY_MIN produce the same tags apart from the interface index.
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                // Success writes FUN alone after the inputs, as in the LOG generators.
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// CPY_AMPX. Writes the multiplexer index as one unsigned 16-bit word.
    /// </summary>
    private void generateCopyMultiplexParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // The index is read as a decimal and packed as unsigned 16-bit, so 2.7 becomes 2 in word
        // 0.
        decimal index = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));
                // Word 0 is the only parameter word written; a float or 32-bit type changes only
                // the interface index.
                wordidx = generateU16Param(build, data, pidx, wordidx, function, "IDX", "Multiplexer Index", index);
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// CPY_AVG. Offset and gain are written only for floating types.
    /// </summary>
    private void generateCopyAvgParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        if (data.Params.ContainsValue("PROCESS.P3"))
        {
            build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
        }
        if (data.Params.ContainsValue("PROCESS.P4"))
        {
            build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
        }
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // Offset and gain are read in every case but used only on the floating path below.
        decimal offset = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        decimal gain = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                // Only floating types get parameter words: OFFSET in 0 and 1, GAIN in 2 and 3. An
                // integer type that has an interface writes FUN and no parameter word.
                if (datatype.IsFloating)
                {
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "GAIN", "Copy Gain", gain);
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// CHK_AVG. Writes the low and high thresholds in the type's sign and width. Inputs P3 to P6
    /// exist only on units with VER above 0.
    /// </summary>
    private void generateCheckAvgParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }
        if (data.Params.ContainsValue("PROCESS.P2"))
        {
            build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
        }
        // The version gate applies here: a version 0 unit gets only P1 and P2 bound, even when the
        // element stores values for P3 to P6.
        if (_version > 0)
        {
            if (data.Params.ContainsValue("PROCESS.P3"))
            {
                build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P3"));
            }
            if (data.Params.ContainsValue("PROCESS.P4"))
            {
                build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P4"));
            }
            if (data.Params.ContainsValue("PROCESS.P5"))
            {
                build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
            }
            if (data.Params.ContainsValue("PROCESS.P6"))
            {
                build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
            }

        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // The low threshold is position 0 and the high threshold position 1.
        decimal threshold1 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        decimal threshold2 = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                if (datatype.IsFloating)
                {
                    // Float layout: LOW in words 0 and 1, HIGH in 2 and 3. The 16-bit paths use
                    // words 0 and 1.
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "LOW", "Low Threshold", threshold1);
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "HIGH", "HighThreshold", threshold2);
                }
                else if (datatype.Bytes == 4)
                {
                    // Signedness picks the packer, as in the filter comparison generators.
                    if (datatype.IsSigned)
                    {
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "LOW", "Low Threshold", threshold1);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "HIGH", "HighThreshold", threshold2);
                    }
                    else
                    {
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "LOW", "Low Threshold", threshold1);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "HIGH", "HighThreshold", threshold2);
                    }
                }
                else if (datatype.Bytes == 2)
                {
                    if (datatype.IsSigned)
                    {
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "LOW", "Low Threshold", threshold1);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "HIGH", "HighThreshold", threshold2);
                    }
                    else
                    {
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "LOW", "Low Threshold", threshold1);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "HIGH", "HighThreshold", threshold2);
                    }   
                }
            }
            else
            {
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }

    /// <summary>
    /// MATH functions. P1 is the operand. For MATH_POW, P2 is the second operand. For the others,
    /// option 0, 1 or 2 routes the user's P2 into the P2, P3 or P4 slot and marks the other two
    /// with 255. Any other option marks all three as unused. Offset and gain follow the same float
    /// or multiplier/divisor layout as the arithmetic copy.
    /// </summary>
    private void generateCopyMathParams(ProjectBuild build, IElementData data, int cndidx, BaseProcessFunctionWrapper function)
    {
        int pidx = Index;
        int funidx = -1;
        // Option 0 applies when PROCESS.PRM.OPT is absent; it routes PROCESS.P2 to the P2 slot.
        int opt = 0;
        if (data.Params.ContainsValue("PROCESS.PRM.OPT"))
        {
            opt = data.Params.GetValueS32("PROCESS.PRM.OPT");
        }

        // P1 is bound only when present. An absent P1 gets no tag, not 255.
        if (data.Params.ContainsValue("PROCESS.P1"))
        {
            build.GenerateTag(data, GetTag("P1"), data.Params.GetValue("PROCESS.P1"));
        }

        // MATH_POW skips the option routing because its second input is an operand, not an option
        // target.
        if (function.FunctionKeyCode == ProcessFunctionKey.MATH_POW)
        {
            // For MATH_POW, P2 is bound only when given, and this generator writes no P3 or P4
            // tag.
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
        }

        else if (opt == 0)
        {
            // Option 0: the P2 tag comes from PROCESS.P2, or 255 when absent, and P3 and P4 are
            // marked 255.
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P2"), data.Params.GetValue("PROCESS.P2"));
            }
            else
            {
                build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            }
            build.GenerateTag(data, GetTag("P3"), DataHelper.ParamU8Hex(255));
            build.GenerateTag(data, GetTag("P4"), DataHelper.ParamU8Hex(255));
        }

        else if (opt == 1)
        {
            // Option 1 example: a PROCESS.P2 binding lands in the P3 tag, while P2 and P4 become
            // 255.
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P3"), data.Params.GetValue("PROCESS.P2"));
            }
            else
            {
                build.GenerateTag(data, GetTag("P3"), DataHelper.ParamU8Hex(255));
            }
            build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            build.GenerateTag(data, GetTag("P4"), DataHelper.ParamU8Hex(255));
        }

        else if (opt == 2)
        {
            // Option 2 moves PROCESS.P2 into the P4 tag and marks P2 and P3 with 255.
            if (data.Params.ContainsValue("PROCESS.P2"))
            {
                build.GenerateTag(data, GetTag("P4"), data.Params.GetValue("PROCESS.P2"));
            }
            else
            {
                build.GenerateTag(data, GetTag("P4"), DataHelper.ParamU8Hex(255));
            }
            build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            build.GenerateTag(data, GetTag("P3"), DataHelper.ParamU8Hex(255));
        }

        else
        {
            // Any other option, such as 3 or -1, sets all three slots to 255 and does not use
            // PROCESS.P2.
            build.GenerateTag(data, GetTag("P2"), DataHelper.ParamU8Hex(255));
            build.GenerateTag(data, GetTag("P3"), DataHelper.ParamU8Hex(255));
            build.GenerateTag(data, GetTag("P4"), DataHelper.ParamU8Hex(255));
        }

        // P5 and P6 sit outside the option routing and are bound only when present.
        if (data.Params.ContainsValue("PROCESS.P5"))
        {
            build.GenerateTag(data, GetTag("P5"), data.Params.GetValue("PROCESS.P5"));
        }
        if (data.Params.ContainsValue("PROCESS.P6"))
        {
            build.GenerateTag(data, GetTag("P6"), data.Params.GetValue("PROCESS.P6"));
        }
        
        PointDataType datatype = null;
        if (data.Params.ContainsValue("PROCESS.PRM.TYPE"))
        {
            datatype = build.Document.Variables.GetDataType(data.Params.GetValue("PROCESS.PRM.TYPE"));
        }
        else
        {
            datatype = build.Document.Variables.GetDataType("F32");
        }
       
        // Offset and gain are positions 0 and 1, read before the type is resolved.
        decimal offset = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
        decimal gain = data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
        if (datatype != null)
        {
            funidx = function.GetInterfaceIndex(datatype.Label);
            if (funidx != -1)
            {
                int wordidx = 0;
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex((uint)funidx));

                
                // From here on, packing matches the arithmetic copy: float offset and gain, or an
                // offset plus a split gain for integer types.
                if (datatype.IsFloating)
                {
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                    wordidx = generateF32Param(build, data, pidx, wordidx, function, "GAIN", "Copy Gain", gain);
                }
                else if (datatype.Bytes >= 4)
                {
                    decimal mul, div;
                    if (datatype.IsSigned)
                    {
                        mul = 1;
                        div = 1;
                        // Example: gain -1.5 on S32 becomes -3/2, with MUL in words 2 and 3 and
                        // DIV in 4 and 5 after OFFSET in 0 and 1.
                        generateS32MulDiv(gain, out mul, out div);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateS32Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                    else
                    {
                        mul = 1;
                        div = 1;
                        // Unsigned split example: 0.625 goes 1/2, then 2/4, then exactly 5/8.
                        generateU32MulDiv(gain, out mul, out div);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateU32Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                }
                else if (datatype.Bytes == 2)
                {
                    decimal mul, div;
                    if (datatype.IsSigned)
                    {
                        mul = 1;
                        div = 1;
                        // Signed 16-bit: three single words, OFFSET 0, MUL 1, DIV 2.
                        generateS16MulDiv(gain, out mul, out div);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateS16Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }
                    else
                    {
                        mul = 1;
                        div = 1;
                        // Unsigned 16-bit: the same three words, with the sign of the gain
                        // dropped.
                        generateU16MulDiv(gain, out mul, out div);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "OFFSET", "Copy Offset", offset);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "MUL", "Copy Gain Multiplier", mul);
                        wordidx = generateU16Param(build, data, pidx, wordidx, function, "DIV", "Copy Gain Divisor", div);
                    }   
                }
            }
            else
            {
                // Error path clears FUN and the slot. MATH functions write no condition flags, so
                // there are none to reset.
                build.AddErrorMessage(string.Format(Resources.FormatBuildFunctionTypeError, data.Label, function.Label), data.Name);
                build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(255));
                generateNullParams(build, data, pidx);
            }
        }
        else
        {
            build.AddErrorMessage(string.Format(Resources.FormatBuildDataTypeError, data.Label, function.Label), data.Name);
        }
    }
    }
}
