// Working replacement for the framework's quest logic node base (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Quests.Logic
{
    public abstract class LogicNode
    {
        public void Execute(IObjectContainer p_playerContainer) => OnExecute(p_playerContainer);
        protected abstract void OnExecute(IObjectContainer p_playerContainer);
        protected abstract string SaveRegisterGuid();
    }
}
