// Working replacement for the framework's quest node base (ElleLia.Core).
using System;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Quests.Logic
{
    public abstract class QuestNode
    {
        public event Action<QuestNode> OnProcess;
        public event Action<QuestNode> OnUpdate;
        public void Initialize(IObjectContainer p_playerContainer) => OnInitialize(p_playerContainer);
        public void Enable(IObjectContainer p_playerContainer) => OnEnabled(p_playerContainer);
        public void Disable(IObjectContainer p_playerContainer) => OnDisabled(p_playerContainer);
        public abstract string GetObjectiveText();
        protected virtual void OnInitialize(IObjectContainer p_playerContainer) { }
        protected virtual void OnEnabled(IObjectContainer p_playerContainer) { }
        protected virtual void OnDisabled(IObjectContainer p_playerContainer) { }
        protected abstract string SaveRegisterGuid();
        protected void PublishOnProcess() => OnProcess?.Invoke(this);
        protected void PublishOnUpdate() => OnUpdate?.Invoke(this);
    }
}
