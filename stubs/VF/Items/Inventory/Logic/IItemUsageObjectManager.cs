// Working replacement for the game's item usage contract (ElleLia.VF.Items.Inventory).
using System;
using ElleLia.VF.Items.Data;

namespace ElleLia.VF.Items.Inventory.Logic
{
    public interface IItemUsageObjectManager
    {
        event Action<UsableItem> OnUsedItem;
        void UseItem(UsableItem p_item);
    }
}
