/*
 * Core contract for project data: type name, naming and descriptions, references, parameters, an
 * edit form, and the Init, Generate, Clean and Remove operations, where Generate receives a build
 * and a generator pass; build document types follow.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel
{
    public interface IProjectData
    {
        string TypeName { get; }
        string Name { get; }
        string Label { get; }
        string ShortDescription { get; }
        string LongDescription { get; }
        ProjectDataReferenceList References { get; }
        ProjectDataParamList Params { get; }

        void Init();
        void ShowEditForm();
        void Generate(ProjectBuild build, ProjectDataGeneratorPass pass);
        void Clean();
        void Remove();
    }

    public enum ProjectBuildDocumentType { Application, Program, Config }

    public enum ProjectDataGeneratorPass
    {
        /// <summary>
        /// Passes take values in declaration order, so Start is 0, Assign 1, and Abort 12.
        /// </summary>
        Start, Assign, LinkLevel1, LinkLevel2, LinkLevel3, LinkLevel4, Relation1, Relation2, Relation3, GenerateLevel1, GenerateLevel2, GenerateLevel3, Abort
    };
}
