/*
 * Builds a Modbus-driven alarm chain on top of the base alarm builder. Only when base.Build
 * returns a positive result does it add a tag block and a condition block, wire tag to condition
 * to EC, and copy the alarm's condition parameters onto the condition block. It then fills EC's
 * two event entries and lays the new blocks out on the graph. The result of base.Build is returned
 * unchanged, so a zero or negative result skips all graph work.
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
using BraroVan.ProjectModel;

namespace BraroVan.Easy.Builder
{
    class EasyAlarmModbus : EasyAlarmBuilder
    {
        public EasyAlarmModbus(EasyDocument Document, ProjectManager ProjectManager)
            : base(Document, ProjectManager)
        { }

        public override int Build(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            Graph graph = ProjectManager.Graph;
            WindowManager wm = ProjectManager.WindowManager;

            int ret = base.Build(Alarm, ProjectManager);
            if (ret > 0)
            {
                log("---> MODBUS VAR "+Alarm.HRName, ProjectLogLevel.Info);
                log("---> MODBUS TAG " + Alarm.Modbus.Tag.Name, ProjectLogLevel.Info);

                nodeBlock bvar = addBlock(Doc.MBUS_BLOCK + "." + Alarm.Modbus.Tag.Name);
                // Condition 0 selects the bit-test block; any other value selects the threshold
                // block.
                nodeBlock bcnd = addBlock((Alarm.Modbus.Condition == 0) ? Doc.MBUS_PROCESS_BIT_BLOCK : Doc.MBUS_PROCESS_THR_BLOCK);
                addLink(bvar, bcnd, 0, 0);
                addLink(bcnd, EC, 0, 0);
                // Every condition parameter is copied by key, so the block takes the alarm's
                // values for those keys.
                foreach (string param in Alarm.Modbus.ConditionData.Params.Keys())
                {
                    bcnd.Data.Params.SetValue(param, Alarm.Modbus.ConditionData.Params.GetValue(param));
                }

                configureEC(Alarm, ProjectManager);

                wm.BindToGraph(graph);
                // Rows stack by event index: with eventIdx 3 the tag block sits at ON_ROW_YOFFSET
                // + 2 * DISTANCE, and the condition block sits 70 below it.
                moveBlock(bvar, 30, ON_ROW_YOFFSET + DISTANCE * (Doc.eventIdx - 1));
                moveBlock(bcnd, 30, ON_ROW_YOFFSET + DISTANCE * (Doc.eventIdx - 1) + 70);
            }

            return ret;
        }
        private void configureEC(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            GraphNodeEventControlData data = (GraphNodeEventControlData)EC.Data;

            //Enclavamiento con rearme automatico
            if (Alarm.RearmAuto)
            {
                //Cambiando solo al ponerse en la condicion:
                setEC(data, 0, 0, TRUE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);
            }
            //Enclavamiento de Minutos
            else
            {
                // Without auto rearm, entry 0 repeats on a timer of RearmDelay, and a delay that
                // does not fit a uint makes Convert.ToUInt32 throw OverflowException. Only entry 0
                // receives the recipient list; entry 1 fires once on release with no delay.
                setEC(data, 0, 0, TRUE_VALUE, TIMED_REPEAT, Convert.ToUInt32(Alarm.RearmDelay), Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP, Alarm.RCPT);
                //Al quitarse la condicion repetir una sola vez:
                setEC(data, 1, 1, FALSE_VALUE, CONDITION_CHANGE, 0, Alarm.SysLog, Alarm.SendBySMS, Alarm.SendByEmail, Alarm.SendByHTTP);

            }

        }

    }
}
