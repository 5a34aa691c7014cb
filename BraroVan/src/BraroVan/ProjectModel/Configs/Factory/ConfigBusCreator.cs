/*
 * Registers the MODBUS bus configuration entry with the project's config shelf and builds
 * ShelfConfigBusData instances from shelf items. Each instance is wired to the project's bus
 * master model and added to the project data, and removal undoes that.
 */
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Configs.Factory
{
	public class ConfigBusCreator : IConfigCreator
	{
		public const string ELEM_NAME				= "CFG.MBUS";											// Internal Name
		public const string ELEM_LABEL 				= "MODBUS"; 											// Graph Display Name
		public const string ELEM_SHORT_DESCRIPTION 	= "Master MODBUS";										// Graph Description	
		public const string ELEM_LONG_DESCRIPTION 	= "\nConfigure RS485/TCP-IP Busses";					// Graph Long Description

		private ProjectManager _project;
		
		public string Name	           { get { return ELEM_NAME; } }
		public string Label	           { get { return ELEM_LABEL; } }
		public string Description	   { get { return ELEM_SHORT_DESCRIPTION; } }

		/// <summary>
		/// Only a non-null project is stored and gets this creator added to its config shelf.
		/// </summary>
		public ConfigBusCreator(ProjectManager project)
		{
			if (project != null)
			{
				this._project = project;
				this._project.ConfigShelfModel.AddItem(this);
			}
		}
		public IProjectData CreateDataInstance(ShelfItem item)
		{
			ShelfConfigBusData instance = new ShelfConfigBusData(item, ELEM_NAME, ELEM_LABEL, ELEM_SHORT_DESCRIPTION, ELEM_LONG_DESCRIPTION, _project.BusMasterModel);
			this._project.AddData(instance);
			return instance;
		}
		/// <summary>
		/// Other data types are ignored; matching data leaves the project list before its own
		/// Remove runs.
		/// </summary>
		public void RemoveDataInstance(IProjectData data)
		{
			if (data is ShelfConfigBusData)
			{
				this._project.RemoveData(data);
				data.Remove();
			}
		}
	}
}
