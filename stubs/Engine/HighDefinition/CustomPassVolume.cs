// Stand-in for HDRP's CustomPassVolume (engine package, plain stand-in): only on/off.
namespace UnityEngine.Rendering.HighDefinition
{
    public class CustomPassVolume
    {
        public bool enabled { get; set; }
    }
}
