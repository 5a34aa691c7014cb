namespace BraroVan.ProjectModel.Configs
{
}
