/*
 * Sets up the event control and the digital-input record for one alarm chain tied to a DIN input.
 * Build runs the base builder first, and only when that returns 1 or more does it go on to
 * buildThis. buildThis writes shared flags onto the data cast from EC, then calls exactly one of
 * noRearm, rearmAutoEC or rearmMANEC, chosen by the rearm settings. Each of those finds the
 * input's ShelfConfigDinData by alarm name, writes its delay and condition parameters, and adds
 * one or two entries through setEC, using TrueState and FalseState to swap trigger values when the
 * input's edge flag is set. Fast commands for the control's label are compiled last.
 */
using System;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;
using BraroVan.Easy.Project.Data;
using BraroVan.Easy.Project;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Builder
{
    /// <summary>
    /// EC, prj, setEC, log, CompileFastCommands and the value and mode constants used below are
    /// inherited members, not declared in this class.
    /// </summary>
    class EasyAlarmDINBuilder 
        : EasyAlarmBuilder
    {


        public EasyAlarmDINBuilder(EasyDocument Document, ProjectManager ProjectManager): 
            base(Document, ProjectManager) { }



        /// <summary>
        /// Returns 1 whenever it runs to the end; every failure path here throws instead, so
        /// callers never see 0 from this method.
        /// </summary>
        protected virtual Int32 buildThis(AlarmChain Alarm, ProjectManager ProjectManager) {
            // This cast throws InvalidCastException if EC.Data holds any other type; the same cast
            // is repeated in the warning message below.
            GraphNodeEventControlData cd = ((GraphNodeEventControlData)EC.Data);
            cd.Params.SetValueBoolean("EV.CTRL.FLG.SD", Alarm.SysLog);
            // The run group is fixed at index 0 for every DIN alarm, whatever the alarm's
            // settings.
            cd.RunGroup = prj.ApplicationModel.GetRunGroup(0);

            // Routing example: RearmAuto true with RearmDelay 0 goes to noRearm, RearmAuto true
            // with RearmDelay 15 goes to rearmAutoEC, and RearmAuto false goes to rearmMANEC
            // whatever RearmDelay holds.
            if (Alarm.RearmAuto && Alarm.RearmDelay == 0)
            {
                noRearm(Alarm, cd, ProjectManager);
            }
            else if (Alarm.RearmAuto && Alarm.RearmDelay > 0)
            {
                rearmAutoEC(Alarm, cd, ProjectManager);
            }
            else if (!Alarm.RearmAuto)
            {
                rearmMANEC(Alarm, cd, ProjectManager);
            }
            else
            {
                // Reached only when RearmAuto is true and RearmDelay is neither zero nor positive.
                throw new Exception("INVALID REAEM STATE");
            }

            // A failed compile is only logged as a warning; the entries written above stay in
            // place and the method still returns 1.
            if (!CompileFastCommands(cd.Label, cd.Commands, "DIN")) {
                log("---> FASTCOMMAND NOT FOUND " + Alarm.HRName + " ON " + ((GraphNodeEventControlData)EC.Data).Label, ProjectLogLevel.Warning);
            }


            return 1;
        }

        public override Int32 Build(AlarmChain Alarm, ProjectManager ProjectManager) {
            // The base result gates the DIN-specific step: a value below 1 is returned unchanged
            // and nothing in this class runs.
            Int32 ret = base.Build(Alarm, ProjectManager);

            if (ret >= 1)
            {
                ret = buildThis(Alarm, ProjectManager);
            }

            return ret;
        }

        /// <summary>
        /// With DIN.FLG.EDGE clear this returns TRUE_VALUE, and with it set it returns FALSE_VALUE;
        /// FalseState mirrors it, so the two always return opposite constants for the same input.
        /// </summary>
        protected virtual UInt32 TrueState(ShelfConfigDinData DIN)
        {
            bool invert = DIN.Params.GetValueBoolean("DIN.FLG.EDGE");

            if (!invert)
            {
                return TRUE_VALUE;
            }
            else
            {
                return FALSE_VALUE;
            }
        }

        protected virtual UInt32 FalseState(ShelfConfigDinData DIN)
        {

            bool invert = DIN.Params.GetValueBoolean("DIN.FLG.EDGE");

            if (!invert)
            {
                return FALSE_VALUE;
            }
            else
            {
                return TRUE_VALUE;
            }

        }

        /// <summary>
        /// Handles auto-rearm with zero delay: every entry is written with a delay argument of 0u,
        /// and the first entry uses CONDITION_CHANGE or AUTO_REPEAT as its mode.
        /// </summary>
        protected virtual void noRearm(AlarmChain Alarm, GraphNodeEventControlData Data, ProjectManager ProjectManager)
        {
            // The lookup key is the alarm name; if the stored object is not a ShelfConfigDinData,
            // this cast throws before any parameter is written.
            ShelfConfigDinData DIN = (ShelfConfigDinData)ProjectManager.GetData(Alarm.Name);
            UInt32 truevalue = TrueState(DIN);
            UInt32 falsevalue = FalseState(DIN);
            // DIN.DELAY is stored multiplied by 10, so a DELAY of 2 is written as 20;
            // Convert.ToUInt32 throws OverflowException when the product is negative enough not to
            // round to zero.
            DIN.Params.SetValueU32("DIN.ALARM.DELAY", Convert.ToUInt32(Alarm.DIN.DELAY * 10));
            switch (Alarm.DIN.CONDITION) {
                case 0: //inverted when in alarm
                    // Case 0 fires entry 0 on truevalue; the optional return entry fires on the
                    // opposite value. With DIN.FLG.EDGE set, truevalue is FALSE_VALUE, so entry 0
                    // fires on FALSE_VALUE instead.
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        // The return entry gets null where the first entry gets Alarm.RCPT.
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 1: //normal when in alarm
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    // Case 1 is case 0 with the two trigger values swapped.
                    setEC(Data, 0, 0, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 2: //normal toggle
                    // The toggle cases switch the input to DIN_COND_ENTRY_STATE and give entry 0
                    // the AUTO_REPEAT mode instead of CONDITION_CHANGE.
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_ENTRY_STATE));
                    setEC(Data, 0, 0, truevalue, AUTO_REPEAT, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 3: //inverted toggle
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_ENTRY_STATE));
                    setEC(Data, 0, 0, falsevalue, AUTO_REPEAT, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 4: //both both transitions
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    // Case 4 always writes both entries, even when hasReturn is false, and the
                    // second call passes 1, 0 rather than the 1, 1 used by the optional return
                    // entries.
                    setEC(Data, 0, 0, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    setEC(Data, 1, 0, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);


                    break;
                default:
                    // A CONDITION outside 0 to 4 throws here, after DIN.ALARM.DELAY has already
                    // been written.
                    throw new Exception("UNKNOWN DIN INPUT STATE ["+Alarm.DIN.CONDITION.ToString()+"]");
            }
            
        }

        /// <summary>
        /// Handles auto-rearm with a positive delay: the same five cases as noRearm, with modes
        /// TIMED_HOLDOFF and TIMED_REPEAT, and RearmDelay passed to both entries.
        /// </summary>
        protected virtual void rearmAutoEC(AlarmChain Alarm, GraphNodeEventControlData Data, ProjectManager ProjectManager)
        {
            ShelfConfigDinData DIN = (ShelfConfigDinData)ProjectManager.GetData(Alarm.Name);
            UInt32 truevalue = TrueState(DIN);
            UInt32 falsevalue = FalseState(DIN);
            // Same tenfold scaling as in noRearm.
            DIN.Params.SetValueU32("DIN.ALARM.DELAY", Convert.ToUInt32(Alarm.DIN.DELAY * 10));
            switch (Alarm.DIN.CONDITION)
            {
                case 0: ////inverted when in alarm
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    // RearmDelay is converted without scaling, unlike DIN.DELAY: a RearmDelay of
                    // 30 is passed as 30, while a DIN.DELAY of 3 is stored as 30.
                    setEC(Data, 0, 0, truevalue, TIMED_HOLDOFF, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 1: //normal when in alarm
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, falsevalue, TIMED_HOLDOFF, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 2: //normal toggle
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_ENTRY_STATE));
                    // The toggle cases use TIMED_REPEAT where the level cases use TIMED_HOLDOFF.
                    setEC(Data, 0, 0, truevalue, TIMED_REPEAT, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);    
                    }
                    

                    break;
                case 3: //inverted toggle
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_ENTRY_STATE));
                    setEC(Data, 0, 0, falsevalue, TIMED_REPEAT, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }

                    break;
                case 4: //both both transitions
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, truevalue, TIMED_HOLDOFF, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    // As in noRearm, the second entry of case 4 is unconditional, but here it also
                    // carries RearmDelay.
                    setEC(Data, 1, 0, falsevalue, CONDITION_CHANGE, Convert.ToUInt32((Alarm.RearmDelay)), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);


                    break;
                default:
                    throw new Exception("UNKNOWN DIN INPUT STATE [" + Alarm.DIN.CONDITION.ToString() + "]");
            }
        }

        /// <summary>
        /// Handles manual rearm, whatever RearmDelay holds: modes are MANUAL_REARM or
        /// MANUAL_REPEAT, and every delay argument is 0u.
        /// </summary>
        protected virtual void rearmMANEC(AlarmChain Alarm, GraphNodeEventControlData Data, ProjectManager ProjectManager)
        {
            ShelfConfigDinData DIN = (ShelfConfigDinData)ProjectManager.GetData(Alarm.Name);
            UInt32 truevalue = TrueState(DIN);
            UInt32 falsevalue = FalseState(DIN);
            DIN.Params.SetValueU32("DIN.ALARM.DELAY", Convert.ToUInt32(Alarm.DIN.DELAY * 10));
            switch (Alarm.DIN.CONDITION)
            {
                case 0: //inverted when in alarm
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, truevalue, MANUAL_REARM, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }
                    break;
                case 1: //normal when in alarm
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, falsevalue, MANUAL_REARM, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);    
                    }
                    
                    break;
                case 2: //normal toggle
                    // Only in the manual path do the toggle cases use a fixed input condition:
                    // DIN_COND_FALSE_STATE for case 2 and DIN_COND_TRUE_STATE for case 3, where
                    // the other two paths use DIN_COND_ENTRY_STATE.
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_FALSE_STATE));
                    setEC(Data, 0, 0, truevalue, MANUAL_REPEAT, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    }
                    
                    break;
                case 3: //inverted toggle
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_TRUE_STATE));
                    setEC(Data, 0, 0, falsevalue, MANUAL_REPEAT, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    if (Alarm.hasReturn)
                    {
                        setEC(Data, 1, 1, truevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);    
                    }
                    
                    break;
                case 4: //both both transitions
                    DIN.Params.SetValueS32("DIN.CONDITION", Convert.ToInt32(ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE));
                    setEC(Data, 0, 0, truevalue, MANUAL_REARM, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                    // As in the other two paths, case 4 writes its second entry with 1, 0 whether
                    // or not hasReturn is set.
                    setEC(Data, 1, 0, falsevalue, CONDITION_CHANGE, 0u, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, null);
                    break;
                default:
                    // Same failure as in the other paths; the delay parameter has already been
                    // written when this throws.
                    throw new Exception("UNKNOWN DIN INPUT STATE [" + Alarm.DIN.CONDITION.ToString() + "]");
            }
        }
    }
}
