// Working replacement for the game's dialogues scene contract (ElleLia.VF.Dialogues).
using System;

namespace ElleLia.VF.Dialogues.Logic
{
    public interface IDialoguesSceneManager
    {
        event Func<bool> CanPlayerStartDialogue;
        bool TryStartPlayerDialogue();
    }
}
