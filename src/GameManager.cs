/*
 * Holds the cup's die identifiers in a serialized list; the setter replaces the whole list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{   
    [SerializeField] private List<Die.Identifier> cupDice;

    public List<Die.Identifier> CupDice
    {
        get { return cupDice; }
        set { cupDice = value; }
    }
}
