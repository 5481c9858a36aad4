// Working replacement for the game's dialogues scene manager (ElleLia.VF.Dialogues).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Dialogues.Logic
{
    public class DialoguesSceneManager : LogicManager<ISceneContainer>, IDialoguesSceneManager
    {
        public event Func<bool> CanPlayerStartDialogue;

        public DialoguesSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public bool TryStartPlayerDialogue() => VoteUtils.AllTrue(CanPlayerStartDialogue);
    }
}
