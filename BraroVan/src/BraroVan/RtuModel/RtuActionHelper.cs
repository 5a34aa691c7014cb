/*
 * Packs RTU actions into 32-bit codes. Most builders put a category in the top byte, from 0x01
 * (input) to 0x0c (application point), a function number in byte 2, an index in byte 1 and an
 * argument in byte 0, each masked to its field width. The program-state methods use a separate
 * layout in the low 22 bits, which SetProgramAction unpacks. The public methods return 0 when a
 * required argument is -1 or the function is not handled. GetActionAcknowledgment then sets or
 * clears bit 31 on a finished code.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Application;

namespace BraroVan.RtuModel
{
    public class RtuActionHelper
    {
        /// <summary>
        /// Used only to read symbol values through GetSymbolValueU32.
        /// </summary>
        private RtuModelManager _mngr;

        public RtuActionHelper(RtuModelManager mngr)
        {
            _mngr = mngr;
        }

        /// <summary>
        /// Sets bit 31 when ack is true, except on codes with top byte 0x0a (credit) or 0x0b
        /// (notify); those codes, and every code when ack is false, come back with bit 31 cleared.
        /// For example, 0x02010000 with ack gives 0x82010000, while 0x0b020300 is unchanged.
        /// </summary>
        public uint GetActionAcknowledgment(uint code, bool ack)
        {
            if( ack &&
                (code & 0xff000000) != 0xa000000 &&
                (code & 0xff000000) != 0xb000000)
            {
                return code | 0x80000000;
            }
            return code & ~0x80000000;
        }

        /// <summary>
        /// Bits 0-7 hold runset and bits 8-15 runclr. Bits 16/17 hold DOUT1 RESET/SET, 18/19 DOUT2
        /// and 20/21 PRG1/PRG2; any other state leaves its pair zero. Example: runset 0x05, runclr
        /// 0x02, DOUT1 RESET, DOUT2 SET and PRG2 give 0x00290205.
        /// </summary>
        public uint GetProgramAction(
            RtuActionFlagProgramState appstate, 
            RtuActionFlagOutState dout1state,
            RtuActionFlagOutState dout2state,
            uint runset, 
            uint runclr)
        {
            int s1 = (int)dout1state;
            int s2 = (int)dout2state;

            // Only the low byte of each mask is kept, so runset 0x105 contributes 0x05; the fields
            // do not overlap, so the addition acts as OR.
            uint code = (runset & 0xff) + ((runclr & 0xff) << 8);

            if (s1 == (int)RtuActionFlagOutState.RESET)
                code |= 0x00010000;
            else
            if (s1 == (int)RtuActionFlagOutState.SET)
                code |= 0x00020000;

            if (s2 == (int)RtuActionFlagOutState.RESET)
                code |= 0x00040000;
            else
            if (s2 == (int)RtuActionFlagOutState.SET)
                code |= 0x00080000;

            if (appstate == RtuActionFlagProgramState.PRG1)
                code |= 0x00100000;
            else
            if (appstate == RtuActionFlagProgramState.PRG2)
                code |= 0x00200000;

            return code;
        }

        /// <summary>
        /// Same layout as the enum overload, but driven by indices. Index 1 selects the lower bit
        /// of each pair (0x10000, 0x40000, 0x100000), index 2 the upper bit, and any other index
        /// leaves the pair clear.
        /// </summary>
        public uint GetProgramAction(ApplicationProgramStateCommand cmd)
        {
            uint code = (cmd.RunGroupSetFlags & 0xff) + ((cmd.RunGroupClrFlags & 0xff) << 8);

            if (cmd.DOUT1Index == 1)
                code |= 0x00010000;
            else
            if (cmd.DOUT1Index == 2)
                code |= 0x00020000;

            if (cmd.DOUT2Index == 1)
                code |= 0x00040000;
            else
            if (cmd.DOUT2Index == 2)
                code |= 0x00080000;

            if (cmd.PRGIndex == 1)
                code |= 0x00100000;
            else
            if (cmd.PRGIndex == 2)
                code |= 0x00200000;

            return code;
        }

        /// <summary>
        /// Inverse of the index overload; a null cmd is ignored. When both bits of a pair are set,
        /// the lower bit wins and gives index 1. Encoding a cmd and decoding it restores the same
        /// values only when the flags fit in a byte and the indices are 0 to 2.
        /// </summary>
        public void SetProgramAction(uint code, ApplicationProgramStateCommand cmd)
        {
            if (cmd != null)
            {
                cmd.RunGroupSetFlags = code & 0xff;
                cmd.RunGroupClrFlags = (code >> 8) & 0xff;

                if ((code & 0x00010000) != 0)
                    cmd.DOUT1Index = 1;
                else if ((code & 0x00020000) != 0)
                    cmd.DOUT1Index = 2;
                else
                    cmd.DOUT1Index = 0;

                if ((code & 0x00040000) != 0)
                    cmd.DOUT2Index = 1;
                else if ((code & 0x00080000) != 0)
                    cmd.DOUT2Index = 2;
                else
                    cmd.DOUT2Index = 0;

                if ((code & 0x00100000) != 0)
                    cmd.PRGIndex = 1;
                else if ((code & 0x00200000) != 0)
                    cmd.PRGIndex = 2;
                else
                    cmd.PRGIndex = 0;
            }
        }

        public uint GetInAction(RtuActionInFunction fun)
        {
            // The sub-index is 0 for both id fields.
            return this.getInCode((uint)fun, 0, 0);
        }

        public uint GetInAction(RtuActionInFunction fun, int id, int subid)
        {
            return this.getInCode((uint)fun, (uint)id, (uint)subid);
        }

        /// <summary>
        /// Example: fun 3, idx 2 and subidx 5 give 0x01030205. Ids wider than a byte keep only
        /// their low byte, so -1 cast to uint ends up as 0xFF.
        /// </summary>
        private uint getInCode(uint fun, uint idx, uint subidx)
        {
            uint code = 0x00000000;
            code += 0x01000000;
            code += (fun & 0xff) << 16;
            code += (idx & 0xff) << 8;
            code += (subidx & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// The function number picks the layout. Function 0 builds a set-state code from both
        /// output states; 1 to 4 build a pulse code with time in the low 16 bits; 5 and above build
        /// a PWM code with duty there. The argument not used by the chosen layout is ignored.
        /// Example: function 2 with time 500 gives 0x020201F4.
        /// </summary>
        public uint GetOutAction(RtuActionOutFunction act, RtuActionOutState dout1state, RtuActionOutState dout2state, int time, int duty)
        {
            uint fun = (uint)act;
            uint code = 0x00000000;

            if (fun == 0)
            {
                code = this.getOutSetStateCode(fun, (int)dout1state, (int)dout2state);
            }
            else if( fun < 5 )
            {
                code = this.getOutPulseCode(fun, (uint)time);
            }
            else
            {
                code = this.getOutPwmCode(fun, (uint)duty);
            }

            return code;
        }

        /// <summary>
        /// The function stays 0. idx 0 puts the state in output 1's byte 0; any other idx puts it
        /// in output 2's byte 1 and leaves the other byte 0.
        /// </summary>
        public uint GetOutSetStateAction(int idx, RtuActionOutState state)
        {
            uint code = 0x00000000;
            uint fun = 0;

            if (idx == 0)
            {
                code = this.getOutSetStateCode(fun, (int)state, 0);
            }
            else if (fun < 5)
            {
                code = this.getOutSetStateCode(fun, 0, (int)state);
            }
            
            return code;
        }

        /// <summary>
        /// States 1 to 6 map to 0x10, 0x20, 0x40, 0x90, 0xA0 and 0xC0; 0 and any other value map to
        /// 0.
        /// </summary>
        private uint getOutStateCode(int state)
        {
            uint code = 0x00;
            if (state == 1)
                code |= 0x10;
            else if (state == 2)
                code |= 0x20;
            else if (state == 3)
                code |= 0x40;
            else if (state == 4)
                code |= 0x90;
            else if (state == 5)
                code |= 0xA0;
            else if (state == 6)
                code |= 0xC0;
            return code;
        }

        /// <summary>
        /// Output 2 goes in byte 1 and output 1 in byte 0, the reverse of the parameter order.
        /// Example: dout1 state 1 and dout2 state 2 give 0x02002010.
        /// </summary>
        private uint getOutSetStateCode( uint fun, int dout1state, int dout2state)
        {
            uint code = 0x00000000;
            code += 0x02000000;
            code += (fun & 0xff) << 16;
            code += (this.getOutStateCode(dout2state) & 0xff) << 8;
            code += (this.getOutStateCode(dout1state) & 0xff) << 0;
            return code;
        }

        private uint getOutPulseCode(uint fun, uint time)
        {
            uint code = 0x00000000;
            code += 0x02000000;
            code += (fun & 0xff) << 16;
            // Time is cut to 16 bits, so 70000 is sent as 4464.
            code += (time & 0xffff) << 0;
            return code;
        }

        private uint getOutPwmCode(uint fun, uint duty)
        {
            uint code = 0x00000000;
            code += 0x02000000;
            code += (fun & 0xff) << 16;
            // Duty is cut to 16 bits, like time in the pulse code.
            code += (duty & 0xffff) << 0;
            return code;
        }

        /// <summary>
        /// SET_ENABLE, SET_ACTIVE and SET_STATE need idx. The START functions need group and num,
        /// and the ROTATE functions need group only. A -1 in a required argument, or any other
        /// function, returns 0. Timer indices are used as given, with no offset.
        /// </summary>
        public uint GetRtcTimerAction(RtuActionRtcFunction act, int idx, int group, RtuActionRtcTimerState state, int num)
        {
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case (int)RtuActionRtcFunction.SET_ENABLE: if (idx != -1) code = this.getRtcEnableCode((uint)idx, (uint)state); break;
                case (int)RtuActionRtcFunction.SET_ACTIVE: if (idx != -1) code = this.getRtcActiveCode((uint)idx, (uint)state); break;
                case (int)RtuActionRtcFunction.SET_STATE: if (idx != -1) code = this.getRtcSetStateCode((uint)idx, (uint)state); break;
                case (int)RtuActionRtcFunction.START_GROUP_BY_COUNT: if( group != -1 && num != -1 ) code = this.getRtcTimerGroupStartByCounterCode((uint)group, (uint)num); break;
                case (int)RtuActionRtcFunction.START_GROUP_BY_TIME: if (group != -1 && num != -1) code = this.getRtcTimerGroupStartByTimeCode((uint)group, (uint)num); break;
                case (int)RtuActionRtcFunction.ROTATE_GROUP_BY_COUNT: if (group != -1 ) code = this.getRtcTimerGroupRotateByCounterCode((uint)group); break;
                case (int)RtuActionRtcFunction.ROTATE_GROUP_BY_TIME: if (group != -1 ) code = this.getRtcTimerGroupRotateByTimeCode((uint)group); break;
            }
            return code;
        }

        public uint GetRtcTriggerAction(RtuActionRtcFunction act, int idx, RtuActionRtcTriggerState state)
        {
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case (int)RtuActionRtcFunction.SET_ENABLE:
                    if (idx != -1)
                    {
                        // Triggers are numbered after the timers in a shared slot space. If
                        // GLO_RTC_TIMERS were 8, idx 2 would become slot 10 (0x0A in byte 1); the
                        // builder keeps only the slot's low byte.
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS");
                        code = this.getRtcEnableCode(sidx, (uint)state); 
                    }
                    break;
                
                case (int)RtuActionRtcFunction.SET_ACTIVE:
                    if (idx != -1)
                    {
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS");
                        code = this.getRtcActiveCode(sidx, (uint)state);
                    }
                    break;
                
                case (int)RtuActionRtcFunction.SET_STATE: 
                    if (idx != -1)
                    {
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS");
                        code = this.getRtcSetStateCode(sidx, (uint)state);
                    }
                    break;
            }
            // Only the three state functions are handled for triggers; any other function returns
            // 0.
            return code;
        }

        public uint GetRtcCalendarAction(RtuActionRtcFunction act, int idx, RtuActionRtcCalendarState state)
        {
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case (int)RtuActionRtcFunction.SET_ENABLE:
                    if (idx != -1)
                    {
                        // Calendars follow both timers and triggers. With 8 timers and 4 triggers,
                        // idx 1 would become slot 13.
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS") + _mngr.GetSymbolValueU32("GLO_RTC_TRIGGERS");
                        code = this.getRtcEnableCode(sidx, (uint)state); 
                    }
                    break;
                
                case (int)RtuActionRtcFunction.SET_ACTIVE:
                    if (idx != -1)
                    {
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS") + _mngr.GetSymbolValueU32("GLO_RTC_TRIGGERS");
                        code = this.getRtcActiveCode(sidx, (uint)state);
                    }
                    break;
                
                case (int)RtuActionRtcFunction.SET_STATE: if (idx != -1)
                    {
                        uint sidx = (uint)idx + _mngr.GetSymbolValueU32("GLO_RTC_TIMERS") + _mngr.GetSymbolValueU32("GLO_RTC_TRIGGERS");
                        code = this.getRtcSetStateCode(sidx, (uint)state);
                    }
                    break;
            }
            return code;
        
        }


        /// <summary>
        /// Function 0x00. A state above 3 becomes 0, and states 0 to 3 keep only bit 0, so 2 sends
        /// 0 and 3 sends 1. Example: idx 5 with state 3 gives 0x03000501.
        /// </summary>
        private uint getRtcEnableCode(uint idx, uint state)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00000000;
            code += (idx & 0xff) << 8;
            if( state > 3 )
                state = 0;
            else
                state = state & 0x01;
            code += (state & 0xff);
            return code;
        }

        /// <summary>
        /// Function 0x01; the full low byte of state is sent, unlike the enable code.
        /// </summary>
        private uint getRtcActiveCode(uint idx, uint state)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00010000;
            code += (idx & 0xff) << 8;
            code += (state & 0xff);
            return code;
        }

        /// <summary>
        /// Function 0x02, with the state's low byte sent as is.
        /// </summary>
        private uint getRtcSetStateCode(uint idx, uint state)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00020000;
            code += (idx & 0xff) << 8;
            code += (state & 0xff);
            return code;
        }

        /// <summary>
        /// Function 0x03, with the group in byte 1 and the count in byte 0. Example: group 2, num
        /// 10 gives 0x0303020A.
        /// </summary>
        private uint getRtcTimerGroupStartByCounterCode(uint grp, uint num)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00030000;
            code += (grp & 0xff) << 8;
            code += (num & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x04, with the same group and number layout as the counter variant.
        /// </summary>
        private uint getRtcTimerGroupStartByTimeCode(uint grp, uint num)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00040000;
            code += (grp & 0xff) << 8;
            code += (num & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x05; byte 0 stays zero because rotation takes no number.
        /// </summary>
        private uint getRtcTimerGroupRotateByCounterCode(uint grp)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00050000;
            code += (grp & 0xff) << 8;
            return code;
        }

        /// <summary>
        /// Function 0x06, with the group in byte 1 and byte 0 zero.
        /// </summary>
        private uint getRtcTimerGroupRotateByTimeCode(uint grp)
        {
            uint code = 0x00000000;
            code += 0x03000000;
            code += 0x00060000;
            code += (grp & 0xff) << 8;
            return code;
        }
       
        /// <summary>
        /// Gives 0x04000001 when enabled and 0x04000000 when disabled.
        /// </summary>
        public uint GetLogEnableAction(bool enable)
        {
            if( enable )
                return getLogStateCode(1);

            return getLogStateCode(0);
        }

        private uint getLogStateCode(uint state)
        {
            uint code = 0x00000000;
            code += 0x04000000;
            code += 0x00000000;
            code += 0x00000000;
            code += state & 0x01;
            return code;
        }

        /// <summary>
        /// Uses service number 1, giving 0x05010001 or 0x05010000.
        /// </summary>
        public uint GetMasterModbusEnableAction(bool enable)
        {
            if (enable)
                return getServiceStateCode(1, 1);

            return getServiceStateCode(1, 0);
        }

        /// <summary>
        /// The service goes in byte 2, byte 1 stays zero, and only bit 0 of state is kept.
        /// </summary>
        private uint getServiceStateCode(uint service, uint state)
        {
            uint code = 0x00000000;
            code += 0x05000000;
            code += (service & 0xff) << 16;
            code += 0x00000000;
            code += state & 0x01;
            return code;
        }

        public uint GetEventAction(RtuActionEventFunction act, int evid)
        {
            // Only functions 0 and 3 are handled here, with the state sent as 0; any other
            // function returns 0.
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case 0: code = this.getEventFunctionCode((uint)iact, (uint)evid, 0); break; // SEND ID 
                case 3: code = this.getEventFunctionCode((uint)iact, 0, 0); break; // wiping using the last history start time
            }
            return code;
        }

        public uint GetEventAction(RtuActionEventFunction act, int evid, RtuActionEventState state)
        {
            // Handles functions 0 to 5. Functions 1, 2, 4 and 5 send the state, and functions 3 to
            // 5 drop evid.
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case 0: code = this.getEventFunctionCode((uint)iact, (uint)evid, 0); break; // SEND ID 
                case 1: code = this.getEventFunctionCode((uint)iact, (uint)evid, (uint)state); break; // VALID
                case 2: code = this.getEventFunctionCode((uint)iact, (uint)evid, (uint)state); break; // FAIL
                case 3: code = this.getEventFunctionCode((uint)iact, 0, 0); break; // wiping using the last history start time
                case 4: code = this.getEventFunctionCode((uint)iact, 0, (uint)state); break; // wiping using the last time valid state 
                case 5: code = this.getEventFunctionCode((uint)iact, 0, (uint)state); break; // wiping using the last time invalid state 
            }
            return code;
        }

        public uint GetEventAction(RtuActionEventFunction act, int evid1, int evid2)
        {
            // Handles functions 6 to 8 with two event ids; any other function returns 0.
            int iact = (int)act;
            uint code = 0x00000000;
            switch (iact)
            {
                case 6: code = this.getEventMultiFunctionCode((uint)iact, (uint)evid1, (uint)evid2); break; 
                case 7: code = this.getEventMultiFunctionCode((uint)iact, (uint)evid1, (uint)evid2); break; 
                case 8: code = this.getEventMultiFunctionCode((uint)iact, (uint)evid1, (uint)evid2); break; 
            }
            return code;
        }

        /// <summary>
        /// Example: fun 1, evid 12 and state 1 give 0x07010C01. State keeps only bit 0, so 2 sends
        /// 0.
        /// </summary>
        private uint getEventFunctionCode(uint fun, uint evid, uint state)
        {
            uint code = 0x00000000;
            code += 0x07000000;
            code += (fun & 0xff) << 16;
            code += (evid & 0xff) << 8;
            code += state & 0x01;
            return code;
        }


        /// <summary>
        /// Example: fun 7, evid1 3 and evid2 4 give 0x07070304.
        /// </summary>
        private uint getEventMultiFunctionCode(uint fun, uint evid1, uint evid2)
        {
            uint code = 0x00000000;
            code += 0x07000000;
            code += (fun & 0xff) << 16;
            code += (evid1 & 0xff) << 8;
            // The second event id goes in byte 0.
            code += (evid2 & 0xff) << 0;
            return code;
        }


        public uint GetCreditAction()
        {
            // A fixed code with no fields; GetActionAcknowledgment never sets bit 31 on it.
            return 0x0a000000;
        }

        public uint GetNotifyAction(RtuActionNotifySource src, uint srcid, RtuActionNotifyDestination dst)
        {
            uint code = 0x00000000;
            code += 0x0b000000;
            // src is shifted without a mask, so it must stay below 256 to leave the 0x0b category
            // byte intact.
            code += ((uint)src << 16);
            code += (srcid & 0xff) << 8;
            code += ((uint)dst & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x02. param names a symbol, and the low byte of its value goes in byte 1.
        /// </summary>
        public uint GetNotifyStatusAction(string param)
        {
            uint code = 0x00000000;
            uint statuscode = _mngr.GetSymbolValueU32(param);
            code += 0x0b000000;
            code += 0x00020000;
            code += (statuscode & 0xff) << 8;
            return code;
        }

        /// <summary>
        /// Function 0x0D, with byte 1 fixed at 0xFF and the destination in byte 0.
        /// </summary>
        public uint GetNotifyUploadTestAction(RtuActionNotifyDestination dst)
        {
            uint code = 0x00000000;
            code += 0x0b000000;
            code += 0x000D0000;
            code += 0x0000FF00;
            code += ((uint)dst & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x0E, with the source id in byte 1 and byte 0 zero.
        /// </summary>
        public uint GetNotifyDownloadTestAction(RtuActionNotifyDownloadSourceId srcid)
        {
            uint code = 0x00000000;
            code += 0x0b000000;
            code += 0x000E0000;
            code += ((uint)srcid & 0xff) << 8;
            code += 0x00000000;
            return code;
        }

        /// <summary>
        /// -1 marks an unset argument. BIT_CLR and BIT_SET need dst and bit, DEC and INC need dst,
        /// and RES and COPY need both src and dst, though RES encodes only dst with value 0.
        /// Anything else returns 0.
        /// </summary>
        public uint GetApplicationAction(RtuActionPointFunction act, int src, int dst, int bit)
        {
            int iact = (int)act;

            uint code = 0x00000000;
            switch (iact)
            {
                case (int)RtuActionPointFunction.BIT_CLR: if (dst != -1 && bit != -1) code = this.getAppPointBifieldCode((uint)dst, (uint)bit, false); break;
                case (int)RtuActionPointFunction.BIT_SET: if (dst != -1 && bit != -1) code = this.getAppPointBifieldCode((uint)dst, (uint)bit, true); break;
                case (int)RtuActionPointFunction.DEC: if (dst != -1) code = this.getAppPointCode((uint)dst, false); break;
                case (int)RtuActionPointFunction.INC: if (dst != -1) code = this.getAppPointCode((uint)dst, true); break;
                case (int)RtuActionPointFunction.RES: if( src != -1 && dst != -1 ) code = this.getAppPointLogicalCode((uint)dst,0); break;
                case (int)RtuActionPointFunction.COPY: if (src != -1 && dst != -1) code = this.getAppPointCopyCode((uint)src, (uint)dst); break;
            }
            return code;
        }

        /// <summary>
        /// Function 0x05, with the source in byte 1 and the destination in byte 0. Example: src 3
        /// and dst 9 give 0x0c050309.
        /// </summary>
        private uint getAppPointCopyCode(uint src, uint dst)
        {
            uint code = 0x00000000;
            code += 0x0c000000;
            code += 0x00050000;
            code += (src & 0xff) << 8;
            code += (dst & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x04, with the point in byte 1 and the value in byte 0.
        /// </summary>
        private uint getAppPointLogicalCode(uint idx, uint value)
        {
             uint code = 0x00000000;
            code += 0x0c000000;
            code += 0x00040000;
            code += (idx & 0xff) << 8;
            code += (value & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x01 sets the bit and 0x00 clears it; the bit number goes in byte 0. Example:
        /// idx 2 with bit 7 set gives 0x0c010207.
        /// </summary>
        private uint getAppPointBifieldCode(uint idx, uint bit, bool on)
        {
            uint code = 0x00000000;
            code += 0x0c000000;
            if (on)
                code += 0x00010000;
            else
                code+= 0x00000000;
            code += (idx & 0xff) << 8;
            code += (bit & 0xff) << 0;
            return code;
        }

        /// <summary>
        /// Function 0x03 increments and 0x02 decrements; byte 0 stays zero.
        /// </summary>
        private uint getAppPointCode(uint idx, bool plus)
        {
            uint code = 0x00000000;
            code += 0x0c000000;
            if (plus)
                code += 0x00030000;
            else
                code += 0x00020000;
            code += (idx & 0xff) << 8;
            return code;
        }
    }


}
