/*
 * Checks that the host starts on the menu, with its music and lap count, and that it answers
 * screen and prefs commands and reports unknown commands and names.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void TheHostStartsOnTheMenuAndAnswersScreenFramesAndPrefs()
    {
        // The host still has to exit normally after the bad command and the unknown object name.
        string output = Play.Run(null, "frames 60", "screen", "prefs", "bogus", "hit Nobody Nothing");
        Assert.Contains("scene FirstScene", output);
        Assert.Contains("button Play", output);
        Assert.Contains("text LapCount \"Lap Count: 1\"", output);
        Assert.Contains("> music bgMusic", output);
        Assert.Contains("music = 1", output);
        Assert.Contains("unknown command: bogus", output);
        Assert.Contains("no object named Nobody", output);
    }
}
