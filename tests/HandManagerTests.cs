/*
 * Checks HandManager.Draw through hands built by Host. The tests cover how many dice it moves from
 * the cup, in which order, and how each clone is named, parented and placed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Die.Identifier;

// The engine's objects and the chosen language are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HandManagerTests
{
    /// <summary>
    /// dice is not public, so it is read by reflection. The list returned is the hand's own list,
    /// not a copy.
    /// </summary>
    private static List<GameObject> Dice(HandManager hand)
    {
        return (List<GameObject>)Host.Get(hand, "dice");
    }

    [Fact]
    public void DrawFillsTheHandToFiveFromTheFrontOfTheCupThenDrawsOne()
    {
        Host host = new Host();
        // Seven dice. The first draw fills an empty hand to five from the front (L S S L S),
        // leaving L S in the cup; the second draw takes only the next one.
        host.gameManager.CupDice = new List<Die.Identifier> { Lucky, Standard, Standard, Lucky, Standard, Lucky, Standard };

        host.hand.Draw();

        List<GameObject> dice = Dice(host.hand);
        Assert.Equal(new[] { Lucky, Standard, Standard, Lucky, Standard }, dice.Select(die => die.GetComponent<Die>().identifier));
        Assert.Equal(new[] { Lucky, Standard }, host.gameManager.CupDice);
        Transform spawnPoint = (Transform)Host.Get(host.hand, "spawnPoint");
        // Each clone carries its prefab's name plus "(Clone)", points back to the hand, hangs
        // under the dice holder and sits at the spawn point, (0, 1, -2).
        foreach (GameObject die in dice)
        {
            Die script = die.GetComponent<Die>();
            Assert.Equal(script.identifier + " die(Clone)", die.name);
            Assert.Same(host.hand, script.manager);
            Assert.Same(Host.Get(host.hand, "diceHolder"), die.transform.parent);
            Assert.Equal(spawnPoint.position, die.transform.position);
        }

        host.hand.Draw();

        // dice was fetched before this draw, so its count of 6 shows that the hand added to the
        // same list.
        Assert.Equal(6, dice.Count);
        Assert.Equal(Lucky, dice[5].GetComponent<Die>().identifier);
        Assert.Equal(new[] { Standard }, host.gameManager.CupDice);
    }

    [Fact]
    public void AFullHandOrAnEmptyCupDrawsNothing()
    {
        Host host = new Host();
        // A Host's cup starts empty, so this draw adds nothing.
        host.hand.Draw();
        Assert.Empty(Dice(host.hand));

        host.gameManager.CupDice = Enumerable.Repeat(Standard, 10).ToList();
        // With capacity 8, the draws are expected to add 5, 1, 1, 1 and then none, leaving 10 − 8
        // = 2 in the cup.
        for (int i = 0; i < 5; i++)
        {
            host.hand.Draw();
        }

        Assert.Equal(8, Dice(host.hand).Count);
        Assert.Equal(2, host.gameManager.CupDice.Count);
    }

    [Fact]
    public void AnIdentifierWithNoPrefabTakesTheFirstPrefabAndKeepsItsIdentifier()
    {
        GameManager round = new GameObject("Game").AddComponent<GameManager>();
        round.CupDice = new List<Die.Identifier> { Standard };
        // Only a Lucky prefab exists, while the cup holds Standard.
        HandManager hand = Host.BuildHand(round, 8, Lucky);

        hand.Draw();

        GameObject die = Dice(hand).Single();
        Assert.Equal("Lucky die(Clone)", die.name);
        // The clone comes from the first prefab yet takes the cup's identifier.
        Assert.Equal(Standard, die.GetComponent<Die>().identifier);
    }
}
