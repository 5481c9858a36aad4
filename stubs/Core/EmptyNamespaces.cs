// Working replacement for the framework's namespaces that src/ names only in a using line (ElleLia.Core).
namespace ElleLia.Core.Utils.Attribute
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.Core.Animator.Data
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.Core.Raycast.Logic
{
    internal static class NamespaceMarker { }
}
