using UnityEngine;

public class Die : MonoBehaviour
{
    /// <summary>
    /// The standard die and the lucky die.
    /// </summary>
    public enum Identifier { Standard, Lucky }

    public Identifier identifier;
    public AreaManager manager;
}
