/*
 * Fills the event-control settings for a plain alarm. After base.Build succeeds, the alarm's
 * BuildType picks one of three layouts, and each layout sets EC's run group to group 0 and writes
 * entries through setEC. Entry 0 fires on TRUE_VALUE and carries the recipients; entry 1, where
 * used, fires on FALSE_VALUE. invertValues swaps those two values for every later setEC call on
 * this instance, so it must run before Build to take effect.
 */
using System;
using System.Windows.Forms;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Data;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Points;
using BraroVan.ProjectModel.Configs;


namespace BraroVan.Easy.Builder
{
    class EasyAlarmNormal : EasyAlarmBuilder
    {
        public EasyAlarmNormal(EasyDocument Document, ProjectManager ProjectManager) 
            : base(Document, ProjectManager)
        { }

        /// <summary>
        /// After this call, entries fire on 0 and release on 1 for every later build made by this
        /// instance.
        /// </summary>
        public void invertValues()
        {
            TRUE_VALUE = 0;
            FALSE_VALUE = 1;
        }

        public override int Build(AlarmChain Alarm, ProjectManager ProjectManager)
        {

            int ret = base.Build(Alarm, ProjectManager);
            if (ret > 0)
            {
                // A type other than 0, 2 or 5 keeps the result of base.Build, and a matched type
                // replaces it with 1.
                switch (Alarm.BuildType)
                {
                    case 0:
                        ret = buildType0(Alarm, ProjectManager);
                        break;
                    case 2:
                        ret = buildType2(Alarm, ProjectManager);
                        break;
                    case 5:
                        ret = buildType5(Alarm, ProjectManager);
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes a single entry that notifies when the condition turns on; no entry is written for
        /// the release.
        /// </summary>
        private int buildType0(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            GraphNodeEventControlData data = (GraphNodeEventControlData)EC.Data;
            data.RunGroup = prj.ApplicationModel.GetRunGroup(0);

            //Cambiando solo al ponerse en la condicion:
            setEC(data, 0, 0, TRUE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);

            return 1;
        }
        private int buildType2(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            // Three rearm modes: auto with no delay notifies on each change, auto with a positive
            // delay uses TIMED_REPEAT, and manual uses MANUAL_REPEAT on entry 0; entry 1 is always
            // CONDITION_CHANGE.
            GraphNodeEventControlData data = (GraphNodeEventControlData)EC.Data;
            data.RunGroup = prj.ApplicationModel.GetRunGroup(0);

            //Enclavamiento con rearme automatico

            if (Alarm.RearmAuto && Alarm.RearmDelay == 0)
            {
                //Cambiando solo al ponerse en la condicion:
                setEC(data, 0, 0, TRUE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }
            //Enclavamiento con rearme automatico Con Delay
            else if (Alarm.RearmAuto && Alarm.RearmDelay > 0)
            {
                // Example: RearmDelay 10 gives entry 0 a TIMED_REPEAT of 10 and gives entry 1 a
                // CONDITION_CHANGE that also carries 10.
                setEC(data, 0, 0, TRUE_VALUE, TIMED_REPEAT, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }
            //Enclavamiento con rearme manual
            else if (!Alarm.RearmAuto)
            {
                setEC(data, 0, 0, TRUE_VALUE, MANUAL_REPEAT, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }

            // This is reached only when RearmAuto is set and RearmDelay is neither zero nor
            // positive; no entry is written, yet 1 is still returned.
            return 1;
        }
        /// <summary>
        /// Uses the same three modes as buildType2, except that auto rearm with no delay puts
        /// AUTO_REPEAT on entry 0 instead of CONDITION_CHANGE.
        /// </summary>
        private int buildType5(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            GraphNodeEventControlData data = (GraphNodeEventControlData)EC.Data;
            data.RunGroup = prj.ApplicationModel.GetRunGroup(0);

            //Enclavamiento con rearme automatico

            if (Alarm.RearmAuto && Alarm.RearmDelay == 0)
            {
                setEC(data, 0, 0, TRUE_VALUE, AUTO_REPEAT, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }
            //Enclavamiento con rearme automatico Con Delay
            else if (Alarm.RearmAuto && Alarm.RearmDelay > 0)
            {
                setEC(data, 0, 0, TRUE_VALUE, TIMED_REPEAT, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }
            //Enclavamiento con rearme manual
            else if (!Alarm.RearmAuto)
            {
                setEC(data, 0, 0, TRUE_VALUE, MANUAL_REPEAT, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
                return 1;
            }
            // As in buildType2, an auto-rearm alarm whose delay is neither zero nor positive lands
            // here with no entries written.
            return 1;

        }
    }
}
