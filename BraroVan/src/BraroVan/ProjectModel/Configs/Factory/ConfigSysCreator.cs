/*
 * ConfigSysCreator adds itself to the project's ConfigShelfModel under "CFG.SYS" when it is
 * constructed, then creates and removes ShelfConfigSysData instances, registering each one with
 * the project.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.ProjectModel.Configs.Factory
{
	public class ConfigSysCreator : IConfigCreator
	{
		public const string ELEM_NAME = "CFG.SYS";
		public const string ELEM_LABEL = "SYS";
        	public const string ELEM_SHORT_DESCRIPTION = "System Management Configuration";
		public const string ELEM_LONG_DESCRIPTION = "\nConfigure System related alerts.";

		private ProjectManager _project = null;

        	public string Name
        	{
            		get { return ConfigSysCreator.ELEM_NAME; }
        	}
		public string Label
		{
			get { return ConfigSysCreator.ELEM_LABEL; }
		}
		public string Description
		{
			get { return ConfigSysCreator.ELEM_SHORT_DESCRIPTION; }
		}

        	public ConfigSysCreator(ProjectManager project)
        	{
            		// With a null project nothing is registered and _project stays null, so a
            		// later CreateDataInstance call would fail.
            		if (project != null)
            		{
                		_project = project;
                		_project.ConfigShelfModel.AddItem(this, ConfigSysCreator.ELEM_NAME);
           		}
       		}

        	public IProjectData CreateDataInstance(ShelfItem item)
        	{
			Data.ShelfConfigSysData data = new Data.ShelfConfigSysData(item, ConfigSysCreator.ELEM_NAME, ConfigSysCreator.ELEM_LABEL, ConfigSysCreator.ELEM_SHORT_DESCRIPTION, ConfigSysCreator.ELEM_LONG_DESCRIPTION);
	    		_project.AddData(data);
	    		return data;
        	}

		public void RemoveDataInstance(IProjectData data)
		{
			// Data of any other type is ignored. Matching data is taken out of the project before
			// its own Remove is called.
			if (data is Data.ShelfConfigSysData)
			{
		    		_project.RemoveData(data);
		    		data.Remove();
			}
		}
	}
}
