/*
 * Steps a Host's intro with Next after the first frame. At each message it checks the dialogue
 * box, speaker, line, scene and cameras against Z_Translator.textLine.
 */
using Xunit;

public class IntroManagerTests
{
    [Fact]
    public void TheEnglishIntroRunsMessageByMessageToItsEnd()
    {
        Z_Translator.language = Z_Translator.Language.English;
        Host host = new Host();
        host.Wait(Host.FrameTime);

        // The speaker of each message, as a row of textLine, or -1 where it carries no line.
        int[] speakers = { 0, 1, 1, 0, 1, -1, -1, 1, 1, 1, 1, 1, 2, 1, 2, 1, -1 };
        // Lines start at column 4 of the row, and each shown message takes the next column, so the
        // 14 shown messages end at 18.
        int line = 4;
        for (int message = 0; message < speakers.Length; message++)
        {
            if (message > 0) host.intro.Next();

            Assert.Equal(speakers[message] >= 0, host.dialogueBox.activeSelf);
            if (speakers[message] >= 0)
            {
                Assert.Equal(Z_Translator.textLine[0, speakers[message]], host.speakerText.text);
                Assert.Equal(Z_Translator.textLine[0, line++], host.lineText.text);
            }
            // The scene shows for messages 0 to 4 and the 3D camera for messages 6 to 15; the 2D
            // camera is always in the other state.
            Assert.Equal(message < 5, host.scene.activeSelf);
            Assert.Equal(message >= 6 && message < 16, host.camera3D.activeSelf);
            Assert.NotEqual(host.camera3D.activeSelf, host.camera2D.activeSelf);
        }
        Assert.Equal(18, line);
        string end = host.Dialogue();

        // Next at the last message must change nothing.
        host.intro.Next();

        Assert.Equal(end, host.Dialogue());
    }

    [Fact]
    public void RussianTakesEverySpeakerAndLineFromTheRussianRow()
    {
        Z_Translator.language = Z_Translator.Language.Russian;
        Host host = new Host();
        host.Wait(Host.FrameTime);
        // The language is static and shared, so it is reset once the first frame has filled the
        // texts from row 1.
        Z_Translator.language = Z_Translator.Language.English;

        Assert.Equal(Z_Translator.textLine[1, 0], host.speakerText.text);
        Assert.Equal(Z_Translator.textLine[1, 4], host.lineText.text);
    }
}
