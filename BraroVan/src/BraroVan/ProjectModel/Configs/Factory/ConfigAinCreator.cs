/*
 * Registers the analog-input configuration element on the project's config shelf when built with a
 * non-null project, then acts as that element's factory. Each CreateDataInstance builds a
 * ShelfConfigAinData from the shelf item and this creator's constants, gives it the next
 * per-creator id and adds it to the project. RemoveDataInstance undoes that only for
 * ShelfConfigAinData objects.
 */
using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.Configs.Factory
{
    public class ConfigAinCreator : IConfigCreator
    {

        //========================================================================
        public const string ELEM_NAME        = "CFG.AIN";
        public const string ELEM_LABEL       = "AIN";
        public const string ELEM_DESCRIPTION = "Analog Input Configuration";
        /// <summary>
        /// The leading newline is part of the note text handed to each created data instance.
        /// </summary>
        public const string ELEM_NOTE        = "\nConfigure analog inputs alarms and thresholds.";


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
            get { return ELEM_DESCRIPTION; }
        }


        // Private data
        private ProjectManager _project;
        /// <summary>
        /// Post-incremented on each create, so ids start at 0 and count per creator instance.
        /// Removing an instance does not give its id back.
        /// </summary>
        private int            _istanceId = 0;


        //========================================================================
        public ConfigAinCreator( ProjectManager project )
        {
            if (project != null) {
                // Set local data
                _project = project;

                // Register in shelf
                _project.ConfigShelfModel.AddItem(this, ELEM_NAME);
                _project.ConfigShelfModel.AddItem(this, ELEM_NAME);
            }
        }


        //========================================================================
        public IProjectData CreateDataInstance(ShelfItem item)
        {
            // Create instance
            ShelfConfigAinData data = new ShelfConfigAinData(item, _istanceId++, ELEM_NAME, ELEM_LABEL, ELEM_DESCRIPTION, ELEM_NOTE);
            // The new instance is registered with the project before the caller gets it.
            _project.AddData(data);

            // Return instance
            return data;
        }


        //========================================================================
        public void RemoveDataInstance( IProjectData data )
        {
            // Objects made by other creators are ignored, so passing the wrong data type has no
            // effect.
            if (data is ShelfConfigAinData)
            {
                // The object leaves the project's list first, then its own Remove runs.
                _project.RemoveData(data);
                data.Remove();
            }
        }


    } // ConfigCreator
} // Namespace
