// Working replacement for the game's crafting manager (ElleLia.VF.Crafting).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Crafting.Logic
{
    public class CraftingObjectManager : LogicManager<IObjectContainer>, ICraftingObjectManager
    {
        public event Func<bool> CanCraft;

        public CraftingObjectManager(IObjectContainer p_container) : base(p_container)
        {
        }

        public bool TryCraft() => VoteUtils.AllTrue(CanCraft);
    }
}
