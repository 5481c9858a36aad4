// Working replacement for the framework's scene audio manager interface (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Audio.Logic
{
    public interface ISceneAudioManager
    {
        void Post(AK.Wwise.Event p_event, GameObject p_target);
    }
}
