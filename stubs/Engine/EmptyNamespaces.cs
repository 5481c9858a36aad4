// Stand-in for namespaces src/ only names in a using line (A* Pathfinding, Unity serialization and profiling).
namespace Pathfinding
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Serialization
{
    /// <summary>
    /// Empty here; in Unity this namespace holds FormerlySerializedAsAttribute, and
    /// UnityEngine.Profiling holds Profiler.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Profiling
{
    internal static class NamespaceMarker
    {
    }
}
