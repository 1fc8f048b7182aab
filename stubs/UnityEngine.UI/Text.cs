// Stand-in for Unity's UI text component (UnityEngine.UI.Text): a plain replacement, not Unity. It
// holds the string and colour that a label would draw.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public Text()
        {
            text = "";
            color = new Color(1, 1, 1, 1);
        }

        public string text { get; set; }

        public Color color { get; set; }
    }
}
