// Working replacement for the game's save project contract (ElleLia.VF.Save).
using System;

namespace ElleLia.VF.Save.Logic
{
    public interface ISaveProjectManager
    {
        event Action OnBeforeGameplayLoad;
        event Action OnPostGameplayLoad;
        void AutoSaveGame(Action p_onDone);
        void LoadGame();
    }
}
