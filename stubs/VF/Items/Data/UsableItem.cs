// Working replacement for the game's usable item (ElleLia.VF.Items).
namespace ElleLia.VF.Items.Data;

public class UsableItem(string p_name)
{
    public string Name { get; } = p_name;
}
