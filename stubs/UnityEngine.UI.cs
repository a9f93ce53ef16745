// Stands in for Unity's UI, drawing nothing.
namespace UnityEngine.UI;

public class Text : Component { public string text = ""; }
public class RawImage : Component { public Object texture; }
