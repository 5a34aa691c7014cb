/*
 * Builds digital-output configuration items. On construction it registers itself on the project's
 * configuration shelf. It later creates numbered ShelfConfigDoutData instances that it adds to the
 * project, and can remove them again.
 */
using System.Collections.Generic;

using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.Configs.Factory
{
    public class ConfigDoutCreator : IConfigCreator
    {
        #region CONSTANTS

        public const string ELEM_NAME = "CFG.DOUT";
        public const string ELEM_LABEL = "DOUT";
        public const string ELEM_SHORT_DESCRIPTION = "Digital Output Configuration";
        public const string ELEM_LONG_DESCRIPTION = "\n" +
        "Configure digital outputs State and PWM functions.";
        #endregion

        #region ATTRIBUTES & PROPERTIES

        public string Name { get { return ELEM_NAME; } }
        public string Label { get { return ELEM_LABEL; } }
        public string Description { get { return ELEM_SHORT_DESCRIPTION; } }
        #endregion

        private ProjectManager _project;
        /// <summary>
        /// Next instance number, post-incremented on each creation: the first instance gets 0, the
        /// second 1, and numbers are not reused after removal.
        /// </summary>
        private int _istanceId;

        #region CONSTRUCTOR

        public ConfigDoutCreator(ProjectManager project)
        {
            // With a null project nothing is registered and _project stays null, so
            // CreateDataInstance would then fail at AddData.
            if (project != null)
            {
                _project = project;
                _project.ConfigShelfModel.AddItem(this, ELEM_NAME);
                _project.ConfigShelfModel.AddItem(this, ELEM_NAME);
            }
        }
        #endregion

        #region CREATION

        public IProjectData CreateDataInstance(ShelfItem item)
        {
            ShelfConfigDoutData data = new ShelfConfigDoutData(item, _istanceId++,
                ELEM_NAME, ELEM_LABEL, ELEM_SHORT_DESCRIPTION, ELEM_LONG_DESCRIPTION);

            _project.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IProjectData data)
        {
            // Other data types are ignored. The project drops its reference first, then the data
            // is told to remove itself.
            if (data is ShelfConfigDoutData)
            {
                _project.RemoveData(data);

                data.Remove();
            }
        }
        #endregion
    }
}
