/*
 * Fills the cutscene's message table for the intro and switches scene objects and cameras at fixed
 * steps. Each entry is a one-letter prefix followed by a translated line from
 * Z_Translator.textLine for the current language. Entries that hold only "N" carry no text.
 */
using System.Collections.Generic;
using UnityEngine;

public class IntroManager : Cutscene
{
    [SerializeField] private GameObject camera2D;
    [SerializeField] private GameObject camera3D;

    public override void Start()
    {
        // The table is complete before base.Start() is called, so anything the base does at start
        // sees all 17 entries, keys 0 to 16.
        messages = new Dictionary<int, string>();

        messages.Add(0, "S" + Z_Translator.textLine[(int)Z_Translator.language, 4]);
        messages.Add(1, "P" + Z_Translator.textLine[(int)Z_Translator.language, 5]);
        messages.Add(2, "P" + Z_Translator.textLine[(int)Z_Translator.language, 6]);
        messages.Add(3, "S" + Z_Translator.textLine[(int)Z_Translator.language, 7]);
        messages.Add(4, "P" + Z_Translator.textLine[(int)Z_Translator.language, 8]);
        messages.Add(5, "N");
        messages.Add(6, "N");
        messages.Add(7, "P" + Z_Translator.textLine[(int)Z_Translator.language, 9]);
        messages.Add(8, "P" + Z_Translator.textLine[(int)Z_Translator.language, 10]);
        messages.Add(9, "P" + Z_Translator.textLine[(int)Z_Translator.language, 11]);
        messages.Add(10, "P" + Z_Translator.textLine[(int)Z_Translator.language, 12]);
        messages.Add(11, "P" + Z_Translator.textLine[(int)Z_Translator.language, 13]);
        messages.Add(12, "F" + Z_Translator.textLine[(int)Z_Translator.language, 14]);
        messages.Add(13, "P" + Z_Translator.textLine[(int)Z_Translator.language, 15]);
        messages.Add(14, "F" + Z_Translator.textLine[(int)Z_Translator.language, 16]);
        messages.Add(15, "P" + Z_Translator.textLine[(int)Z_Translator.language, 17]);
        messages.Add(16, "N");

        base.Start();
    }

    public override void Next()
    {
        // The checks run after base.Next(), so they see the message number it leaves. Steps 5, 6
        // and 16 are the text-less "N" entries: at 5 the scene is hidden, at 6 the view moves to
        // the 3D camera, and at 16 it moves back to 2D.
        base.Next();
        if (messageNum == 5) scene.SetActive(false);
        if (messageNum == 6)
        {
            camera2D.SetActive(false);
            camera3D.SetActive(true);
        }
        if (messageNum == 16)
        {
            camera3D.SetActive(false);
            camera2D.SetActive(true);
        }
    }
}
