// Working replacement for the game's item usage manager (ElleLia.VF.Items.Inventory).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Items.Data;

namespace ElleLia.VF.Items.Inventory.Logic;

public class ItemUsageObjectManager(IObjectContainer p_container) : LogicManager<IObjectContainer>(p_container), IItemUsageObjectManager
{
    public event Action<UsableItem> OnUsedItem;

    public void UseItem(UsableItem p_item) => OnUsedItem?.Invoke(p_item);
}
