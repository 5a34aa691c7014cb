/*
 * Registers itself on the given project's config shelf, then creates and removes the application
 * configuration data for shelf items. Each new instance is built from the constants below and the
 * project's application model, then added to the project; removal undoes this in two steps.
 */
using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.Configs.Factory
{
  public class ConfigApplicationCreator : IConfigCreator
  {
    public const string ELEM_NAME = "CFG.APP";
    public const string ELEM_LABEL = "APP";
    public const string ELEM_SHORT_DESCRIPTION = "SeAL Application";
    public const string ELEM_LONG_DESCRIPTION = "\nConfigure SeAL Application";

    private ProjectManager _project = null;

    #region IConfigCreator Implementation

    public string Name { get { return ELEM_NAME; } }
    public string Label { get { return ELEM_LABEL; } }
    public string Description { get { return ELEM_SHORT_DESCRIPTION; } }

    public ConfigApplicationCreator(ProjectManager project)
    {
      // The type test is a null check; with a null project nothing is stored or registered.
      if (project is ProjectManager)
      {
        _project = project;
        _project.ConfigShelfModel.AddItem(this);
      }
    }

    public IProjectData CreateDataInstance(ShelfItem item)
    {
      ShelfConfigApplicationData data = new ShelfConfigApplicationData(item,
                                         ELEM_NAME, ELEM_LABEL,
                                         ELEM_SHORT_DESCRIPTION, ELEM_LONG_DESCRIPTION,
                                         _project.ApplicationModel);

      _project.AddData(data);

      return data;
    }

    public void RemoveDataInstance(IProjectData data)
    {
      // Data of any other type is ignored. The project entry is dropped before the data's own
      // Remove runs.
      if (data is ShelfConfigApplicationData)
      {
        _project.RemoveData(data);
        data.Remove();
      }
    }

    #endregion

  }
}
