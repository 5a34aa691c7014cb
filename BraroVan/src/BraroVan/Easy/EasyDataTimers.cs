/*
 * Fills a grid with one row per timer and per calendar of the document and opens the matching edit
 * dialog for a timer. Each row's Tag holds the dictionary key, with calendar keys shifted so both
 * kinds share one Tag space.
 */
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using System;
using System.Windows.Forms;
using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy
{
    public class EasyDataTimers : EasyDataWrap
    {
        public EasyDataTimers(ProjectManager ProjectManager, Project.EasyDocument EasyDocument) : base(ProjectManager, EasyDocument) { }

        public void PopulateTimers(DataGridView TimersGrid)
        {
            TimersGrid.Rows.Clear();

            int i = 0;
            foreach(int k in _EasyDocument.Timers.Keys)
            {
                i = TimersGrid.Rows.Add();
                TimersGrid.Rows[i].Cells[0].Value = _EasyDocument.Timers[k].Name;
                TimersGrid.Rows[i].Cells[1].Value = _EasyDocument.Timers[k].Enabled ? "Enabled" : "Disabled";   
                TimersGrid.Rows[i].Tag = k;
            }
            foreach(int k in _EasyDocument.Calendars.Keys)
            {
                i = TimersGrid.Rows.Add();
                TimersGrid.Rows[i].Cells[0].Value = _EasyDocument.Calendars[k].Name;
                TimersGrid.Rows[i].Cells[1].Value = _EasyDocument.Calendars[k].Enabled ? "Enabled" : "Disabled";
                // Calendar keys are offset by 1024, so calendar key 1 is tagged 1025; this keeps
                // them apart from timers only while timer keys stay below 1024.
                TimersGrid.Rows[i].Tag = k + 1024;
            }
        }

        public void ShowEdit(RTUTimer Timer)
        {
            // Type 0 is a trigger timer and any other type is a calendar; Data must hold the
            // matching control data type or the cast throws.
            if (Timer.Type == 0)
            {
                new RtcTriggerDataForm(_ProjectManager, (GraphNodeTriggerControlData)Timer.Data, false) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                return;
            }

            new RtcCalendarDataForm(_ProjectManager, (GraphNodeCalendarControlData)Timer.Data) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }
    }
}
