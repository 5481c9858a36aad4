// Working replacement for the game's usable item (ElleLia.VF.Items).
namespace ElleLia.VF.Items.Data
{
    public class UsableItem
    {
        public string Name { get; }

        public UsableItem(string p_name)
        {
            Name = p_name;
        }
    }
}
