// A stand-in for Unity's UI text, not Unity.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
