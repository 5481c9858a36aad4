// Stand-in for Unity UI's Image (engine, plain stand-in): only the fill amount.
namespace UnityEngine.UI
{
    public class Image : Object
    {
        private float _fillAmount = 1f;

        // Kept within 0..1, as Unity does.
        public float fillAmount
        {
            get => _fillAmount;
            set => _fillAmount = Mathf.Clamp01(value);
        }
    }
}
