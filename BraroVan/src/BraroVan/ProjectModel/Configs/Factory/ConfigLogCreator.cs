using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Configs.Factory
{
    /// <summary>
    /// Configuration object factory.
    /// </summary>
    public class ConfigLogCreator : IConfigCreator
    {
        /// <summary>
        /// Unique configuration element name.
        /// </summary>
        public const string ELEM_NAME = "CFG.LOG";

        /// <summary>
        /// String label to be shown into shelf.
        /// </summary>
        public const string ELEM_LABEL= "LOG";

        /// <summary>
        /// Configuration element description to be show into shelf.
        /// </summary>
        public const string ELEM_SHORT_DESCRIPTION = "Data Logger";

        /// <summary>
        /// Configuration element description to be show into shelf.
        /// </summary>
        public const string ELEM_LONG_DESCRIPTION = "\nConfigure Data Logger";

        /// <summary>
        /// Stays null when the constructor gets a null project; CreateDataInstance would then
        /// throw.
        /// </summary>
        private ProjectManager _project;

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

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="project">project object</param>
        public ConfigLogCreator(ProjectManager project)
        {
            if (project != null)
            {
                this._project = project;
                // Registering in the shelf from the constructor means creating this object is
                // enough to list the item.
                this._project.ConfigShelfModel.AddItem(this);
            }
        }

        /// <summary>
        /// Create implementation's specific data object instance.
        /// </summary>
        /// <param name="item">shelf item</param>
        /// <returns>data object</returns>
        public IProjectData CreateDataInstance(ShelfItem item)
        {
            // Each call makes a new data object with the same fixed name, so several instances
            // share one name.
            ShelfConfigLogData data = new ShelfConfigLogData(item, 
                ELEM_NAME, ELEM_LABEL, ELEM_SHORT_DESCRIPTION, ELEM_LONG_DESCRIPTION);
                        
            // The project must hold the data before it is returned, so that build passes reach it.
            this._project.AddData(data);

            return data;
        }

        /// <summary>
        /// Remove implementation's specific data object instance.
        /// </summary>
        /// <param name="data">data object</param>
        public void RemoveDataInstance(IProjectData data)
        {
            // Data of any other type is ignored and left in the project.
            if (data is ShelfConfigLogData)
            {
                // Taken out of the project first, then its reference and parameter lists are
                // released.
                this._project.RemoveData(data);
                data.Remove();
            }
        }
    }
}
