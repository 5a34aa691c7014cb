

/*
 * Gives access to one weekday's calendar sets, whose values live in the parent calendar node's
 * parameter table and not in this object. The constructor creates a START and a STOP entry for
 * each of the RTU's MaxRtcCalendarSets sets, under keys built from "DAY" plus the day index. The
 * accessors rebuild the same key from the name and set index, so the name must carry its leading
 * dot: day 2, set 1, ".START" gives "DAY2.SET1.START". GenerateTags reads those entries back to
 * emit one start and one stop tag per set.
 */
namespace BraroVan.ProjectModel.Data
{
    //========================================================================
    public class CalendarWeekDayData
    {

        //====================================================================
        //
        // This is a place holder object to be included in the parent
        // and to support rollback functionality
        //

        // Private fields
        private RtuModel.RtuModelManager _rtu;
        /// <summary>
        /// The calendar node whose Params table holds every value for this day.
        /// </summary>
        private GraphNodeCalendarControlData _parent;
        /// <summary>
        /// Day index, used both in the key prefix and in generated tag names.
        /// </summary>
        private int _idx;
        /// <summary>
        /// "DAY" + idx, shared by every key this object builds.
        /// </summary>
        private string _prefix;


        //====================================================================
        public CalendarWeekDayData( GraphNodeCalendarControlData parent, int idx, RtuModel.RtuModelManager RTU = null )
        {
            // local data
            _idx = idx;
            _parent = parent;
            _rtu = RTU;
            // prepare prefix for name building
            _prefix = "DAY" + idx.ToString();

            if ( _rtu == null ) {
                // With no RTU given, the RTU model is taken from the project reached through the
                // parent node's graph.
                _rtu = _parent.Node.Graph.Project.RtuModel;
            }
            // Fill the list
            if ( _parent != null ) {
                // Create SET structure
                for ( int j = 0; j < _rtu.MaxRtcCalendarSets; ++j )
                {
                    // Entries start with null values, so each set exists in Params before any get
                    // or set call.
                    _parent.Params.AddConfig( _prefix + ".SET" + j.ToString() + ".START", null );
                    _parent.Params.AddConfig( _prefix + ".SET" + j.ToString() + ".STOP", null );
                }
            }

        }


        //====================================================================
        public bool ContainsValue( string name, int idx )
        {
            // Assicurarsi di aver inserito il config prima di chiamre questa funzione
            string PATH = _prefix + ".SET" + idx.ToString() + name;
            // name is appended directly after the set index, so ".STOP" with set 0 on day 3 checks
            // "DAY3.SET0.STOP".
            return _parent.Params.ContainsValue( PATH );
        }



        //====================================================================
        public string GetParam( string name, int idx )
        {
            // Assicurarsi di aver inserito il config prima di chiamre questa funzione
            string PATH = _prefix + ".SET" + idx.ToString() + name;
            return _parent.Params.GetValue( PATH );
        }

        //====================================================================
        public int GetParamS32( string name, int idx )
        {
            string PATH = _prefix + ".SET" + idx.ToString() + name;
            // Reads the same key as GetParam, but as a 32-bit integer through Params.
            return _parent.Params.GetValueS32( PATH );
        }

        //====================================================================
        public void SetParamS32( string name, int idx, int value )
        {
            string PATH = _prefix + ".SET" + idx.ToString() + name;
            // Writes into the parent's Params under the rebuilt key, so the value is stored with
            // the parent node and not here.
            _parent.Params.SetValueS32( PATH, value );
        }



        //====================================================================
        public void GenerateTags( ProjectBuild build, int id )
        {
                // Loops over the same MaxRtcCalendarSets count used in the constructor, so every
                // entry made there is read here.
                for ( int i = 0; i < _rtu.MaxRtcCalendarSets; ++i ) {
                    // The tag is built from the pieces cal, id, day index, set index and start,
                    // with the stored START string as its value.
                    build.GenerateTag( _parent, "cfg.rtctrl.cal", id, ".day", _idx, ".set", i, ".start", GetParam( ".START", i ) );
                    build.GenerateTag( _parent, "cfg.rtctrl.cal", id, ".day", _idx, ".set", i, ".stop", GetParam( ".STOP", i ) );
                }
        }


    } // Class
} // Namespace
