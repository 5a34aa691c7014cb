/*
 * Adds a timer or calendar block to the project graph for one alarm, copies the alarm's timer
 * parameters into it, links it to one or two action blocks named by the alarm's Combined and
 * CombinedOff strings, then lays the blocks out on a row chosen by the document's shared eventIdx
 * counter.
 */
using System;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;

namespace BraroVan.Easy.Builder
{
    class EasyTimerBuilder : EasyAlarmBuilder
    {
        #region Constructors
        public EasyTimerBuilder(EasyDocument Document, ProjectManager ProjectManager)
            : base(Document, ProjectManager)
        {
        }
        #endregion

        #region Builder
        /// <summary>
        /// Always returns 0, whether or not any block was added.
        /// </summary>
        public override int Build(AlarmChain Alarm, ProjectManager ProjectManager)
        {
            Graph graph = ProjectManager.Graph;
            WindowManager windowManager = ProjectManager.WindowManager;

            // Nothing is built unless Combined is non-empty and the timer is enabled, and in that
            // case eventIdx is not advanced either.
            if ((Alarm.Combined != "") && (Alarm.Timer.Enabled == true))
            {
                nodeBlock timeBlock;

                // Type 0 selects a timer block; any other value selects a calendar block, which
                // alone can also drive an off action.
                if (Alarm.Timer.Type == 0)
                {
                    timeBlock = addBlock(Doc.TIMER_BLOCK);
                }
                else
                {
                    timeBlock = addBlock(Doc.CALENDAR_BLOCK);
                }

                //set values
                foreach (string key in Alarm.Timer.Data.Params.Keys())
                {
                    timeBlock.Data.Params.SetValue(key, Alarm.Timer.Data.Params.GetValue(key));
                }

                if (Alarm.Timer.Type == 0)
                {
                    ACT = addBlock(Alarm.Combined);
                    addLink(timeBlock, ACT, 1, 0);
                }
                else
                {
                    ACT = addBlock(Alarm.Combined);
                    addLink(timeBlock, ACT, 1, 0);

                    // An empty CombinedOff leaves the calendar with only the on action, so ACTOFF
                    // is not set here.
                    if (Alarm.CombinedOff != "")
                    {
                        ACTOFF = addBlock(Alarm.CombinedOff);
                        addLink(timeBlock, ACTOFF, 0, 0);
                    }
                }

                windowManager.BindToGraph(graph);

                if (ACT != null)
                {
                    moveBlock(ACT, 600, ON_ROW_YOFFSET + DISTANCE * Doc.eventIdx);
                }
                if (ACTOFF != null)
                {
                    moveBlock(ACTOFF, 600, OFF_ROW_YOFFSET + DISTANCE * Doc.eventIdx);
                }
                // Example: with eventIdx 2, the time block sits at x 30 and the on action at x
                // 600, both at y ON_ROW_YOFFSET + 2 * DISTANCE; the off action uses
                // OFF_ROW_YOFFSET with the same step.
                moveBlock(timeBlock, 30, ON_ROW_YOFFSET + DISTANCE * Doc.eventIdx);

                // Advancing the shared counter places the next built alarm one DISTANCE further
                // along y.
                Doc.eventIdx++;
            }

            return 0;
        }
        #endregion
    }
}
