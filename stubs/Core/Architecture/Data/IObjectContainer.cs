// Working replacement for the framework's object container interface (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public interface IObjectContainer : IContainer
    {
        ISceneContainer Scene { get; }
        GameObject GameObject { get; }
    }
}
