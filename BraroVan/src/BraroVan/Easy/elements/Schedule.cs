namespace BraroVan.Easy.elements
{
    /// <summary>
    /// One half-hour slot of the Boiler timetable: its index, start time, the panel that draws it
    /// (Tag) and whether it is a comfort slot (Checked).
    /// </summary>
    public class Schedule
    {
        public int ID;
        public int H;
        public int M;
        public object Tag;
        public bool Checked;
    }
}
