// Working replacement for the framework's project container (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public class ProjectContainer : ElementsContainer, IProjectContainer
    {
        public ProjectContainer(DatabasesContainer p_databases) => Databases = p_databases;
        public IObjectContainer Player { get; set; }
        public DatabasesContainer Databases { get; }
    }
}
