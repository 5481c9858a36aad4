// Stand-in for Unity's Object (engine, plain stand-in).
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }
}
