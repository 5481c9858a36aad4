// Stand-in for Unity's Sprite (engine, plain stand-in): an image reference with a name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
