// Stand-in for TextMeshPro's TextMeshProUGUI (engine package, plain stand-in): only the text.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Object
    {
        public string text { get; set; } = string.Empty;
    }
}
