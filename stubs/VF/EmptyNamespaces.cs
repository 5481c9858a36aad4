// Stand-in for the game's VF namespaces that src/ only names in a using line (ElleLia.VF); ElleLia.VF.Items and .Items.Inventory exist through their subnamespaces.
namespace ElleLia.VF.Props
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Effects
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Level.Data
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Save.Data
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Features.Outline.Logic
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Items.Inventory.Data
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Items.Weapons
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.Audio.Logic
{
    internal static class NamespaceMarker { }
}

namespace ElleLia.VF.UI.Logic
{
    internal static class NamespaceMarker { }
}
