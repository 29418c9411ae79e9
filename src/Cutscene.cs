using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A dialogue shown one message at a time. Each message is a one-letter speaker prefix followed by
/// its line: S the Sinner, P the Player, F Filman. "N" carries no line and hides the dialogue box.
/// </summary>
public class Cutscene : MonoBehaviour
{
    private const string speakers = "SPF";

    protected Dictionary<int, string> messages;
    protected int messageNum;
    [SerializeField] protected GameObject scene;
    [SerializeField] private GameObject dialogueBox;
    [SerializeField] private Text speakerText;
    [SerializeField] private Text lineText;

    public virtual void Start()
    {
        ShowMessage();
    }

    /// <summary>
    /// Past the last message this does nothing more.
    /// </summary>
    public virtual void Next()
    {
        if (messageNum >= messages.Count - 1) return;

        messageNum++;
        ShowMessage();
    }

    private void ShowMessage()
    {
        string message = messages[messageNum];
        if (message == "N")
        {
            dialogueBox.SetActive(false);
            return;
        }

        dialogueBox.SetActive(true);
        speakerText.text = Z_Translator.textLine[(int)Z_Translator.language, speakers.IndexOf(message[0])];
        lineText.text = message.Substring(1);
    }
}
