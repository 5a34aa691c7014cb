/*
 * Provides the shared machinery for the Easy builders: creating graph nodes from element names,
 * linking their pads, moving their viewers, writing event control parameters with recipient
 * profiles, and mapping a node's commands to fast SMS commands. Derived builders such as the alarm
 * builder call these helpers from Build; the base versions of Build, BuildCondition and
 * BuildActions only throw. Progress is reported through the onLog event. The document and project
 * manager given to the constructor are used by every helper except log and moveBlock, and
 * EV_OUT_PADS is mutable state shared between a derived builder's configuration step and setEC.
 */
using System;
using System.Collections.Generic;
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
    class EasyBuilderBase : AEasyBuilder
    {
        protected uint TRUE_VALUE = 1;
        protected uint FALSE_VALUE = 0;

        public event EventHandler<EasyBuildLogEventArgs> onLog;

        /// <summary>
        /// Output pad count of the event control being built; starts at 1, is overwritten for each
        /// chain by derived builders, and limits which operator pins setEC configures.
        /// </summary>
        protected int EV_OUT_PADS = 1;

        protected uint MANUAL_REARM = 1;
        protected uint TIMED_HOLDOFF = 2;
        protected uint AUTO_REPEAT = 3;
        protected uint MANUAL_REPEAT = 4;
        protected uint TIMED_REPEAT = 5;
        protected uint CONDITION_CHANGE = 0;

        protected uint IGNORE_STATE;
        protected uint IG_STATE = 6;
        protected uint FALSE_STATE = 1;
        protected uint TRUE_STATE = 2;
        protected uint ENTRY_STATE = 3;

        protected BraroVan.Easy.Project.EasyDocument Doc;
        protected ProjectManager prj;

        public EasyBuilderBase(EasyDocument Document, ProjectManager ProjectManager)
        {
            Doc = Document;
            prj = ProjectManager;
        }

        public void log(String data, BraroVan.ProjectModel.ProjectLogLevel level)
        {
            // Copying the delegate keeps the null check and the call on the same subscriber list;
            // with no subscriber the message is dropped.
            EventHandler<EasyBuildLogEventArgs> handler = onLog;
            EasyBuildLogEventArgs args = new EasyBuildLogEventArgs();
            if (handler != null)
            {
                args.data = data;
                args.level = level;
                handler(this, args);
            }
        }

        public nodeBlock addBlock(string Element)
        {
            nodeBlock block;

            // An empty name returns null so callers can skip optional blocks; otherwise the
            // element type is looked up, a node is created for it and its data initialised before
            // the block is returned.
            if (Element != "")
            {
                block = new nodeBlock();
                block.Element = prj.Graph.Project.ElementOutlinerModel.GetElementType(Element);
                block.Node = prj.Graph.CreateNode(block.Element);
                block.Data = block.Node.Data;
                block.Data.Init();
                return block;
            }
            return null;
        }
        public GraphLink addLink(nodeBlock Out, nodeBlock In, int OutIndex = 0, int InIndex = 0)
        {
            // Pad indexes select among the nodes' current pads, so an index past the pad count
            // throws; the source must already have enough output pads, such as pad 1 on an event
            // control set to two outputs.
            GraphLink link = new GraphLink(prj.Graph, Out.Node.GetOutPads()[OutIndex], In.Node.GetInPads()[InIndex]);
            prj.Graph.AddLink(link);
            return link;
        }
        public void moveBlock(nodeBlock block, int x, int y)
        {
            // Nodes without a viewer control are left where they are, without error.
            if (block.Node.ViewerControl != null)
            {
                block.Node.ViewerControl.MoveTo(x, y);
            }
        }

        /// <summary>
        /// These three overrides throw, so a derived builder must override each one that gets
        /// called.
        /// </summary>
        public override int Build(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            throw new Exception("BUILDER NOT OPERATIVE [BUILD]");
        }
        public override string BuildCondition(string Condition, string HRName)
        {
            throw new Exception("BUILDER NOT OPERATIVE [CONDITION]");
        }
        public override string BuildActions(EasyAction Action1, EasyAction Action2, EasyAction Other, string HRName)
        {
            throw new Exception("BUILDER NOT OPERATIVE [ACTIONS]");
        }

        protected virtual void setECSettings(GraphNodeEventControlData Data, uint Filter, uint TIME, bool AppenSysLog, bool SendBySMS, bool SendByEmail, bool SendByHTTP, List<int> RCPT)
        {
            Data.Params.SetValueU32("EV.CTRL.TIME", TIME);
            Data.Params.SetValueBoolean("EV.CTRL.FLG.SD", AppenSysLog);                                    //EVENT LOGGER
            Data.Params.SetValueBoolean("EV.CTRL.FLG.SMS", SendBySMS);                                        //SMS Messages
            Data.Params.SetValueBoolean("EV.CTRL.FLG.EMAIL", SendByEmail);                                        //EMAIL MESSAGES
            Data.Params.SetValueBoolean("EV.CTRL.FLG.HTTP", SendByHTTP);                                        //HTTP POST MESSAGES
            // With recipients, a profile is added to the address book and the node's old
            // XREF_PROFILE reference is removed before the new one is added; null leaves
            // references untouched.
            if (RCPT != null)
            {
                UserProfile profile = Doc.AddressBook.AddECProfile(RCPT, Data.Name, Data.Label);
                Data.References.RemoveRefId("XREF_PROFILE");
                prj.AddReference(new ProjectDataReference(prj, "XREF_PROFILE", profile.Data, Data));
            }
        }
        protected virtual void setEC(GraphNodeEventControlData Data, int PIN, uint PAD, uint EQU, uint Filter, uint TIME, bool AppenSysLog, bool SendBySMS, bool SendByEmail, bool SendByHTTP, List<int> RCPT = null)
        {
            Data.Params.SetValueU32("EV.CTRL.TIME", TIME);
            Data.Params.SetValueBoolean("EV.CTRL.FLG.SD", AppenSysLog);                                    //EVENT LOGGER
            Data.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);                                        //ENABLE EVENT CONTROL
            Data.Params.SetValueBoolean("EV.CTRL.FLG.SMS", SendBySMS);                                        //SMS Messages
            Data.Params.SetValueBoolean("EV.CTRL.FLG.EMAIL", SendByEmail);                                        //EMAIL MESSAGES
            Data.Params.SetValueBoolean("EV.CTRL.FLG.HTTP", SendByHTTP);                                        //HTTP POST MESSAGES
            // Only pins below the shared EV_OUT_PADS count are configured: with one output pad
            // only PIN 0 is, and PIN 1 is skipped without error.
            if (PIN <= EV_OUT_PADS - 1)
            {
                Data.Operators[PIN].SetParamBoolean(".FLG.ENABLE", true);                                //ENABLE OPERATOR
                Data.Operators[PIN].SetParamU8Hex(".MSK", 1);                                                //ENABLE THRESHOLD 0
                Data.Operators[PIN].SetParamU8Hex(".EQU", EQU);                                            //EQUATION
                Data.Operators[PIN].SetParamU32(".OUT.PAD", PAD);                                            //SET OUTPUT VALUE TO LOGIC PAD
                Data.Operators[PIN].SetParamU32(".FILTER",Filter);                               //0 AS FILTER DEACTIVATES IT
            }
            if (RCPT != null)
            {
                UserProfile profile = Doc.AddressBook.AddECProfile(RCPT, Data.Name, Data.Label);
                Data.References.RemoveRefId("XREF_PROFILE");
                prj.AddReference(new ProjectDataReference(prj, "XREF_PROFILE", profile.Data, Data));
            }

            // Only PAD values 0 to 3 set a matching pad flag; any other value sets none, and these
            // flags are only set here, never cleared.
            if (PAD == 0) Data.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", true);
            if (PAD == 1) Data.Params.SetValueBoolean("EV.CTRL.FLG.1.ENABLE", true);
            if (PAD == 2) Data.Params.SetValueBoolean("EV.CTRL.FLG.2.ENABLE", true);
            if (PAD == 3) Data.Params.SetValueBoolean("EV.CTRL.FLG.3.ENABLE", true);
        }
        /// <summary>
        /// Builds each command's key from the node label and the command label, upper-cased with
        /// spaces turned into underscores, so "Pump 1" and "Start up" give "PUMP_1.START_UP". A key
        /// assigned in the document's SMS commands binds the command to that fast command and
        /// serialises it; a key marked as acknowledgement puts the command into ring slots 0 and 1.
        /// Returns true if any command matched either way, and false when none did or the list is
        /// empty.
        /// </summary>
        protected bool CompileFastCommands(string Label, List<ApplicationCommand> Commands, string Region)
        {
            bool FAssignFound = false;
            string FCLabel;
            RTUFastCommad CMD;

            foreach (ApplicationCommand cmd in Commands)
            {
                FCLabel = (Label + "." + cmd.Label).ToUpper().Replace(" ", "_");
                CMD = Doc.SMSCommands.GetAssignedCommand(FCLabel);
                if (CMD != null)
                {
                    prj.ApplicationModel.FastCommandAssign(cmd, CMD.AssignedTo);
                    cmd.WriteFastParam(); //serializa el paquete
                    FAssignFound = true;
                }
                if (Doc.SMSCommands.IsAckCommand(FCLabel))
                {
                    prj.ApplicationModel.SetRingCommand(0, cmd);
                    prj.ApplicationModel.SetRingCommand(1, cmd);
                    FAssignFound = true;
                }
            }
            return FAssignFound;
        }
    }
}
