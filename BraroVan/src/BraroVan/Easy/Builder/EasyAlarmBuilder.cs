/*
 * Turns one alarm chain into a small graph of blocks. An optional condition block feeds an event
 * control block. Its first output leads to the on action, through a message block when there is an
 * on message, and its second output leads to the off action in the same way. Build creates the
 * blocks, binds the window manager to the graph, configures the event control and messages, links
 * and positions the blocks, then advances the document's event index. BuildCondition and
 * BuildActions translate names through the document's lookup tables. The six block fields are set
 * during Build and passed to its helpers.
 */
using System;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.GraphModel;

using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Admins;

using System.Windows.Forms;


namespace BraroVan.Easy.Builder
{
    class EasyAlarmBuilder : EasyBuilderBase
    {
        /// <summary>
        /// Row spacing between successive chains and the x position of the event control; with
        /// eventIdx 2 the on row sits at y = 30 + 200*2 = 430 and the off row at 100 + 400 = 500.
        /// </summary>
        protected const int DISTANCE = 200;
        protected const int ON_ROW_YOFFSET = 30;
        protected const int OFF_ROW_YOFFSET = 100;

        protected nodeBlock CND, EC, ACT, ACTOFF, M1, M2;

        public EasyAlarmBuilder(EasyDocument Document, ProjectManager ProjectManager)
            : base(Document, ProjectManager)
        {}

        public override string BuildCondition(string Condition, string HRName)
        {
            log("---> CONDITION " + HRName, ProjectModel.ProjectLogLevel.Info);
            // "NONE" means no condition and yields an empty name, which Build also treats as no
            // condition; any other name must exist in ConditionsList or the build stops with an
            // exception naming the alarm.
            if (Condition != "NONE")
            {
                if (!Doc.ConditionsList.ContainsKey(Condition)) throw new Exception("CONDITION ACTION NOT FOUND ON " + HRName);
                return Doc.ConditionsList[Condition];
            }
            return "";
        }
        public override string BuildActions(EasyAction Action1, EasyAction Action2, EasyAction Other, string HRName)
        {
            log("---> ACTION " + HRName, ProjectModel.ProjectLogLevel.Info);
            if (Other != null) throw new Exception("OTHER ACTION NOT IMPLEMENTED");

            string A1Code = "N";
            string A2Code = "N";

            string Combined = "NN";

            if (Action1 != null) A1Code = Action1.Code;
            if (Action2 != null) A2Code = Action2.Code;
            // Each missing action contributes N, so Action1 with code A and no Action2 gives
            // "1A2N", while "1N2N" means no action at all and returns an empty name.
            Combined = "1" + A1Code + "2" + A2Code;

            if (Combined != "1N2N")
            {
                // A pair with no entry in CombinedList aborts the build, reporting the alarm and
                // the key that was searched.
                if (!Doc.CombinedList.ContainsKey(Combined)) throw new Exception("COMBINED ACTION NOT FOUND ON " + HRName + " CODE " + Combined);
                return Doc.CombinedList[Combined];
            }
            return "";
        }
        public override int Build(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            // Chains with neither actions nor messages add nothing to the graph, return 0 and
            // leave the event index unchanged; built chains return 1.
            if (!Alarm.hasActions() && !Alarm.hasMessages())
            {
                log("---> NO ACTION OR MESSAGES FOR " + Alarm.HRName, BraroVan.ProjectModel.ProjectLogLevel.Warning);
                return 0;
            }

            log("---> BUILDING " + Alarm.HRName, BraroVan.ProjectModel.ProjectLogLevel.Info);

            Graph graph = ProjectManager.Graph;
            WindowManager wManager = ProjectManager.WindowManager;

            // addBlock returns null for an empty element name, so ACT or ACTOFF is null when the
            // chain has no on or off action; the link step checks the alarm's fields and the
            // layout step checks for null before using them.
            if (Alarm.Condition != "NONE" && Alarm.Condition != "") CND = addBlock(Alarm.Condition);
            EC = addBlock(Doc.EVENT_CONTROL_BLOCK);
            ACT = addBlock(Alarm.Combined);
            ACTOFF = addBlock(Alarm.CombinedOff);
            if (Alarm.Messag_on != "") M1 = addBlock(Doc.EVENT_MESSAGE_BLOCK);
            if (Alarm.Messag_off != "") M2 = addBlock(Doc.EVENT_MESSAGE_BLOCK);

            wManager.BindToGraph(graph);

           

            configCND(CND, Alarm);
            configEC(EC, Alarm);

            
            configMessages(M1, M2, Alarm);

            addLinks(CND, EC, M1, M2, ACT, ACTOFF, Alarm);

            blockPositions(CND, EC, M1, M2, ACT, ACTOFF, Alarm);

            // Incremented only after positioning, so this chain uses the current index and the
            // next one is placed DISTANCE pixels lower.
            Doc.eventIdx++;

            // The cast assumes the event control element creates GraphNodeEventControlData;
            // finding no fast command only logs a warning and the chain still counts as built.
            if (!CompileFastCommands(((GraphNodeEventControlData)EC.Data).Label, ((GraphNodeEventControlData)EC.Data).Commands, "GENERAL"))
                log("---> FASTCOMMAND NOT FOUND " + Alarm.HRName + " ON " + ((GraphNodeEventControlData)EC.Data).Label, BraroVan.ProjectModel.ProjectLogLevel.Warning);
        
            return 1;
        }

        /// <summary>
        /// Uses two output pads when the chain has an off message or off actions, otherwise one;
        /// the count goes to the viewer and to OUT.PADS, and stays in the shared EV_OUT_PADS field
        /// that setEC reads to decide which operators to configure.
        /// </summary>
        private void configEC(nodeBlock EC, AlarmChain Alarm)
        {
            GraphNodeEventControlData _EC = ((GraphNodeEventControlData)EC.Data);

            //DEFINE THE NUMBER OF OUTPUT PADS
            EV_OUT_PADS = 1;
            if ((Alarm.Messag_off != "") || (Alarm.hasOffActions())) EV_OUT_PADS = 2;

            _EC.SetViewerControl(1, EV_OUT_PADS, Alarm.HRName, "", "");
            _EC.Params.SetValueU32("OUT.PADS", Convert.ToUInt32(EV_OUT_PADS));
        }
        private void configMessages(nodeBlock M1, nodeBlock M2, AlarmChain Alarm)
        {
            if (Alarm.Messag_on != "")
            {
                M1.Data.Params.SetValue("MESSAGE", Alarm.Messag_on);
            }
            if (Alarm.Messag_off != "")
            {
                M2.Data.Params.SetValue("MESSAGE", Alarm.Messag_off);
            }
        }
        private void configCND(nodeBlock CND, AlarmChain Alarm)
        {
            if (CND == null) return;
        }
        private void addLinks(nodeBlock CND, nodeBlock EC, nodeBlock M1, nodeBlock M2, nodeBlock ACT, nodeBlock ACTOFF, AlarmChain Alarm)
        {
            if (CND != null)
            {
                addLink(CND, EC);
            }
            // The on path starts at output pad 0; a message block, when present, sits between the
            // event control and the on action.
            if (Alarm.Messag_on != "")
            {
                addLink(EC, M1);
                if (Alarm.Combined != "") addLink(M1, ACT);
            }
            else
            {
                if (Alarm.Combined != "") addLink(EC, ACT);
            }

            // The off path uses output pad 1 of the event control, which configEC creates when
            // there is an off message or off actions.
            if (Alarm.Messag_off != "")
            {
                addLink(EC, M2, 1);
                if (Alarm.CombinedOff != "") addLink(M2, ACTOFF);
            }
            else
            {
                if (Alarm.CombinedOff != "") addLink(EC, ACTOFF, 1);
            }
        }
        private void blockPositions(nodeBlock CND, nodeBlock EC, nodeBlock M1, nodeBlock M2, nodeBlock ACT, nodeBlock ACTOFF, AlarmChain Alarm)
        {
            if (CND != null)
            {
                // Blocks are laid out left to right by x: condition 30, event control 200,
                // messages 350, actions 600; off-path blocks use the lower OFF_ROW_YOFFSET row.
                moveBlock(CND, ON_ROW_YOFFSET, ON_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }
            if (EC != null)
            {
                moveBlock(EC, (DISTANCE), ON_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }

            if (ACT != null)
            {
                moveBlock(ACT, 600, ON_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }
            if (ACTOFF != null)
            {
                moveBlock(ACTOFF, 600, OFF_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }

            if (M1 != null)
            {
                moveBlock(M1, 350, ON_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }
            if (M2 != null)
            {
                moveBlock(M2, 350, OFF_ROW_YOFFSET + (DISTANCE * Doc.eventIdx));
            }
        }
    }
}
