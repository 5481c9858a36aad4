// Working replacement for the game's crafting contract (ElleLia.VF.Crafting).
using System;

namespace ElleLia.VF.Crafting.Logic
{
    public interface ICraftingObjectManager
    {
        event Func<bool> CanCraft;
        bool TryCraft();
    }
}
