// Stand-in for Unity's UI package: a Text holds the text it shows.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text = "";
}
