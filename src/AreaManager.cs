using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A track that holds dice.
/// </summary>
public class AreaManager : MonoBehaviour
{
    protected List<GameObject> dice = new List<GameObject>();
    [SerializeField] protected int capacity;

    public void AddADie(GameObject die)
    {
        dice.Add(die);
    }
}
