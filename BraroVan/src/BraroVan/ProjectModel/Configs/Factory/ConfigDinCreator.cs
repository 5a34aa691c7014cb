/*
 * Registers the digital-input configuration element on the project's config shelf when built with
 * a non-null project, and creates and removes ShelfConfigDinData instances for it. Instances get
 * sequential per-creator ids and are added to the project on creation. Removal only acts on
 * ShelfConfigDinData and detaches it from the project before calling its Remove. The short
 * description is used as Description; the long one is passed as the instance's note.
 */
namespace BraroVan.ProjectModel.Configs.Factory
{
    public class ConfigDinCreator : IConfigCreator
    {

        //========================================================================
        public const string ELEM_NAME              = "CFG.DIN";
        public const string ELEM_LABEL             = "DIN";
        public const string ELEM_SHORT_DESCRIPTION = "Digital Input Configuration";
        /// <summary>
        /// The embedded newlines carry into the note text given to each data instance.
        /// </summary>
        public const string ELEM_LONG_DESCRIPTION  = "\nConfigure digital inputs alerts and\ncounters thresholds.";


        //========================================================================
        public string Name
        {
            get { return ELEM_NAME; }
        }

        public string Label
        {
            get { return ELEM_LABEL; }
        }

        public string Description
        {
            get { return ELEM_SHORT_DESCRIPTION; }
        }


        // Private data
        private ProjectManager _project;
        /// <summary>
        /// Next id to hand out; it starts at 0 and only ever increases.
        /// </summary>
        private int            _istanceId = 0;


        //========================================================================
        public ConfigDinCreator( ProjectManager project )
        {
            if (project != null) {
                // Set local data
                _project = project;

                // Register in shelf
                _project.ConfigShelfModel.AddItem( this, ELEM_NAME );
                _project.ConfigShelfModel.AddItem( this, ELEM_NAME );
                _project.ConfigShelfModel.AddItem( this, ELEM_NAME );
                _project.ConfigShelfModel.AddItem( this, ELEM_NAME );
            }
        }


        //========================================================================
        public IProjectData CreateDataInstance( ShelfItem item )
        {
            // Create instance
            Data.ShelfConfigDinData data = new Data.ShelfConfigDinData( item, _istanceId++, ELEM_NAME, ELEM_LABEL, ELEM_SHORT_DESCRIPTION, ELEM_LONG_DESCRIPTION);
            // The project holds the instance from here on, and RemoveDataInstance later takes it
            // back out.
            _project.AddData(data);

            // Return instance
            return data;
        }


        //========================================================================
        public void RemoveDataInstance( IProjectData data )
        {
            // Only instances of this creator's data type are removed; anything else is ignored.
            if (data is Data.ShelfConfigDinData)
            {
                // The object is dropped from the project before its own Remove runs.
                _project.RemoveData(data);
                data.Remove();
            }
        }


    } // ConfigCreator
} // Namespace
