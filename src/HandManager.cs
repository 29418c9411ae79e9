/*
 * Moves dice from the GameManager cup list into this hand area. Draw decides how many to take, and
 * DrawDie turns one identifier into a spawned prefab and registers it through AddADie.
 */
using UnityEngine;

public class HandManager : AreaManager
{
    [SerializeField] private GameObject[] diePrefabs;
    [SerializeField] private Transform spawnPoint;
    [SerializeField] private Transform diceHolder;

    private int minSize = 5;

    public GameManager round;

    /// <summary>
    /// Below 5 dice it refills to 5, or until the cup is empty; otherwise it takes one. With 3 dice
    /// in hand and 10 in the cup, two are drawn, leaving 5 in hand and 8 in the cup.
    /// </summary>
    public void Draw()
    {
        if (round.CupDice.Count == 0) return;

        if (dice.Count < minSize)
        {
            while (round.CupDice.Count > 0 && dice.Count < minSize)
            {
                DrawDie();
            }
        }
        else
        {
            DrawDie();
        }
    }


    public void DrawDie()
    {
        if (dice.Count >= capacity) return;

        Die.Identifier identifier = round.CupDice[0];
        round.CupDice.Remove(identifier);

        // If no prefab matches, index stays 0 and the first prefab is used, though the die still
        // receives the drawn identifier below.
        int index = 0;
        for (int i = 0; i < diePrefabs.Length; i++)
        {
            if (diePrefabs[i].GetComponent<Die>().identifier == identifier)
            {
                index = i;
                break;
            }
        }

        GameObject die = Instantiate(
                                        diePrefabs[index],
                                        spawnPoint.position,
                                        spawnPoint.rotation,
                                        diceHolder
                                    );

        Die dieScript = die.GetComponent<Die>();
        dieScript.identifier = identifier;
        dieScript.manager = this;

        AddADie(die);
    }
}
