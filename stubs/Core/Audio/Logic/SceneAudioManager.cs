// Working replacement for the framework's scene audio manager (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

namespace ElleLia.Core.Audio.Logic
{
    public class SceneAudioManager : LogicManager<ISceneContainer>, ISceneAudioManager
    {
        public SceneAudioManager(ISceneContainer p_container) : base(p_container) { }
        public void Post(AK.Wwise.Event p_event, GameObject p_target) => p_event?.Post(p_target);
    }
}
