/*
 * Turns the RTU model's alarm chains into project configuration. Run first sets up the four base
 * state commands, then walks every chain and picks one of four sub-builders by the chain's
 * BuildType. The chosen builder rewrites the chain's condition and its ON and OFF actions, then
 * builds the chain. Sub-builder log events are forwarded through onLog, so a caller subscribes
 * once to see every message.
 */
using System;
using System.Windows.Forms;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.ProjectModel;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;


namespace BraroVan.Easy.Builder
{
    /// <summary>
    /// Carries one log message and its level from a builder to the onLog subscribers.
    /// </summary>
    public class EasyBuildLogEventArgs : EventArgs
    {
        public String data { get; set; }
        public ProjectLogLevel level { get; set; }

        public EasyBuildLogEventArgs()
        { }
    }

    public class EasyBuilder
    {
        /// <summary>
        /// Memory figure used in the final log line. It is reset to zero before each chain and then
        /// raised by that chain's Build result.
        /// </summary>
        private double _usedMemory;
        private EasyRTUModel rtu = null;
        public event EventHandler<EasyBuildLogEventArgs> onLog;


        public EasyBuilder(EasyRTUModel EasyRTUModel)
        {
            rtu = EasyRTUModel;
        }

        public void log(String data, ProjectLogLevel level)
        {
            // The delegate is copied first, so a subscriber removed on another thread cannot leave
            // it null between the check and the call. With no subscribers, the message is dropped.
            EventHandler<EasyBuildLogEventArgs> handler = onLog;
            EasyBuildLogEventArgs e = new EasyBuildLogEventArgs();
            if (handler != null)
            {
                e.data = data;
                e.level = level;

                handler(this, e);
            }
        }

        private void subModuleLog(object sender,EasyBuildLogEventArgs e)
        {
            log(e.data, e.level);
        }

        public bool Run(EasyDocument Document, ProjectManager ProjectManager)
        {
            log("---> ALARMS...", ProjectLogLevel.Info);
            // The four sub-builders are created fresh on each Run and shared by all chains in it,
            // so their log subscriptions never pile up across runs.
            EasyAlarmNormal easyAlarm = new EasyAlarmNormal(Document, ProjectManager);
            EasyAlarmDINBuilder easyDIN = new EasyAlarmDINBuilder(Document, ProjectManager);
            EasyTimerBuilder easyTimer = new EasyTimerBuilder(Document, ProjectManager);
            EasyAlarmModbus easyModbusFailure = new EasyAlarmModbus(Document, ProjectManager);

            easyAlarm.onLog += new EventHandler<EasyBuildLogEventArgs>(subModuleLog);
            easyDIN.onLog += new EventHandler<EasyBuildLogEventArgs>(subModuleLog);
            easyTimer.onLog += new EventHandler<EasyBuildLogEventArgs>(subModuleLog);
            easyModbusFailure.onLog += new EventHandler<EasyBuildLogEventArgs>(subModuleLog);
            
            log("---> STATE COMMANDS...", ProjectLogLevel.Info);
            CompileStateCommand(ProjectManager);

            //Build the configured alarms...
            AEasyBuilder b;
            foreach (AlarmChain chain in rtu.alarmsChains)
            {
                log("---> ALARM: " + chain.HRName, ProjectLogLevel.Info);
                // The limit check runs before each chain and once more after the loop, so an
                // overflow caused by the last chain is also caught. A failed check throws out of
                // Run, which then never returns true.
                _usedMemory = 0;
                checkMemory();
                b = null;
                // Types 0, 2 and 5 share the normal alarm builder. Type 1 uses the DIN builder, 3
                // the timer builder and 4 the Modbus failure builder.
                switch (chain.BuildType)
                {
                    case 0:
                    case 2:
                    case 5:
                        b = easyAlarm;
                        break;
                    case 1:
                        b = easyDIN;
                        break;
                    case 3:
                        b = easyTimer;
                        break;
                    case 4:
                        b = easyModbusFailure;
                        break;
                }
                // The condition and both action sets are replaced on the chain before Build runs,
                // so Build sees the built values.
                chain.Condition = b.BuildCondition(chain.Condition,chain.HRName);
                chain.Combined = b.BuildActions(chain.Action1,chain.Action2,chain.Other,chain.HRName+" - ON");
                chain.CombinedOff = b.BuildActions(chain.Action1Off, chain.Action2Off, chain.OtherOff,chain.HRName + " - OFF");
                _usedMemory += b.Build(chain, ProjectManager);
            }
            checkMemory();
            // The percentage is the memory figure over EVENT_CONTROL_MAX, times 100, rounded: 30
            // against a limit of 120 logs as 25%.
            log("---> EASY BUILD DONE: " + rtu.eventIdx + " chain(s), "+ Convert.ToInt16((Math.Round(((_usedMemory / rtu.EVENT_CONTROL_MAX) * 100)))) + "% memory used.", ProjectLogLevel.Info);
            return true;
        }

        /// <summary>
        /// Sets IsAssignedToFast on every state command, then pairs the first four: 0 sets flag 1
        /// and 1 clears it, 2 sets flag 2 and 3 clears it. Indexes 0 to 3 must exist.
        /// </summary>
        private void CompileStateCommand(ProjectManager ProjectManager)
        {
            //Clean the not managed by the SG
            for (int c = 0; c < ProjectManager.ApplicationModel.StateCommands.Count; c++)
            {
                ProjectManager.ApplicationModel.StateCommands[c].IsAssignedToFast = true;
            }
            //0 ON
            ProjectManager.ApplicationModel.StateCommands[0].RunGroupClrFlags = 0;
            ProjectManager.ApplicationModel.StateCommands[0].RunGroupSetFlags = 1;
            //1 OFF
            ProjectManager.ApplicationModel.StateCommands[1].RunGroupClrFlags = 1;
            ProjectManager.ApplicationModel.StateCommands[1].RunGroupSetFlags = 0;
            //2 FAST ON
            ProjectManager.ApplicationModel.StateCommands[2].RunGroupClrFlags = 0;
            ProjectManager.ApplicationModel.StateCommands[2].RunGroupSetFlags = 2;
            //3 FAST OFF
            ProjectManager.ApplicationModel.StateCommands[3].RunGroupClrFlags = 2;
            ProjectManager.ApplicationModel.StateCommands[3].RunGroupSetFlags = 0;
        }

        private void checkMemory()
        {
            if (rtu.eventIdx > rtu.EVENT_CONTROL_MAX)
            {
                throw new Exception("INSUFFICIENT RTU MEMORY!");
            }
        }
    }
}
