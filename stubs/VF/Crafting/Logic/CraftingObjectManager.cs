// Working replacement for the game's crafting manager (ElleLia.VF.Crafting).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Crafting.Logic;

public class CraftingObjectManager(IObjectContainer p_container) : LogicManager<IObjectContainer>(p_container), ICraftingObjectManager
{
    public event Func<bool> CanCraft;

    public bool TryCraft() => VoteUtils.AllTrue(CanCraft);
}
