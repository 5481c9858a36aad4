// Working replacement for the game's save project manager (ElleLia.VF.Save): keeps the player's effects in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Save.Logic;

namespace ElleLia.VF.Save.Logic
{
    public class SaveProjectManager : LogicManager<IProjectContainer>, ISaveProjectManager
    {
        private readonly ISceneContainer _scene;
        private readonly List<(IEffectDefinition Definition, Type DataType, MemorySaveRegister Register)> _saved = new();

        public event Action OnBeforeGameplayLoad;
        public event Action OnPostGameplayLoad;

        public SaveProjectManager(IProjectContainer p_container, ISceneContainer p_scene) : base(p_container)
        {
            _scene = p_scene;
        }

        public void AutoSaveGame(Action p_onDone)
        {
            IEffectsSceneManager l_effects = _scene.GetElement<IEffectsSceneManager>(true);
            EffectsDatabaseSO l_database = Container.Databases.GetElement<EffectsDatabaseSO>(true);
            _saved.Clear();

            foreach ((IEffectDefinition l_definition, IEffectData l_data) in l_effects.GetEffects(Container.Player).ToList())
            {
                MemorySaveRegister l_register = new();
                l_data.Save(l_register, l_database);
                l_register.Save();
                _saved.Add((l_definition, l_data.GetType(), l_register));
            }

            p_onDone?.Invoke();
        }

        public void LoadGame()
        {
            IEffectsSceneManager l_effects = _scene.GetElement<IEffectsSceneManager>(true);
            EffectsDatabaseSO l_database = Container.Databases.GetElement<EffectsDatabaseSO>(true);
            OnBeforeGameplayLoad?.Invoke();

            foreach ((IEffectDefinition l_definition, Type l_dataType, MemorySaveRegister l_register) in _saved)
            {
                IEffectData l_data = (IEffectData)Activator.CreateInstance(l_dataType, true);
                l_data.Load(l_register, l_database, Container);
                l_effects.RestoreEffect(l_definition, l_data);
            }

            OnPostGameplayLoad?.Invoke();
        }
    }
}
