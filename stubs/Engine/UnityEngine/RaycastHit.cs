// Stand-in for Unity's RaycastHit (engine, plain stand-in): passed along, never read.
namespace UnityEngine
{
    public struct RaycastHit
    {
    }
}
