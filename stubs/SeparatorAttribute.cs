// Stand-in for the inspector asset's SeparatorAttribute, which no registry serves: it only marks
// the inspector's headers, which have no effect outside the editor.
public class SeparatorAttribute : UnityEngine.PropertyAttribute
{
    public SeparatorAttribute(string title)
    {
    }
}
