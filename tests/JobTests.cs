/*
 * Tests the game's scripts through Host: each test loads the title, clicks through to a stage and
 * asserts on the objects Host made for that scene. Clicks reach scripts only through Host.Click,
 * which looks the first word up as a public method and passes any later word as an object.
 * Host.Load clears Objects, so every lookup sees only the scene last loaded, while
 * GameManager.Island.IslandCount persists across scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GameManager.Island.IslandCount and the loaded scene are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, each clicking through the scenes as the example host joins them.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Reaches a stage by the player's path: Start leads to Game Scene1 and each Action click loads
    /// the next scene, so Stage(4) clicks Action three times.
    /// </summary>
    static Host Stage(int stage)
    {
        Host host = new Host();
        host.Load("Title Scene");
        host.Click("PushButtonStart");
        for (int i = 1; i < stage; i++)
        {
            host.Click("PushButtonAction");
        }
        return host;
    }

    /// <summary>
    /// A tuple lets Assert.Equal compare the three floats by value.
    /// </summary>
    static (float, float, float) At(GameObject obj)
    {
        Vector3 p = obj.transform.localPosition;
        return (p.x, p.y, p.z);
    }

    /// <summary>
    /// Host gives a Text component only to names ending in Text, so any other name makes this
    /// throw.
    /// </summary>
    static string TextOf(Host host, string name) => host.Objects[name].GetComponent<Text>().text;

    [Fact]
    public void StartResetsTheStageCount()
    {
        // A value no start gives, so the 1 asserted below shows that Start reset the count.
        GameManager.Island.IslandCount = 7;
        Host host = new Host();
        host.Load("Title Scene");
        Assert.True(host.Click("PushButtonStart"));
        Assert.Equal("Game Scene1", host.SceneName);
        Assert.Equal(1, GameManager.Island.IslandCount);
    }

    [Fact]
    public void OpeningMessageShowsInStagesOneAndTwoOnly()
    {
        Host host = Stage(1);
        Assert.StartsWith("あなたにはこの島の代表として", TextOf(host, "ButtonMessageText"));
        // Host creates ImageBLACK shown, so this holds before any script acts; the later hidden
        // checks are what show it being hidden.
        Assert.True(host.Objects["ImageBLACK"].activeSelf);
        host.Click("PushButtonMessage");
        Assert.False(host.Objects["ButtonMessage"].activeSelf);
        Assert.False(host.Objects["ImageBLACK"].activeSelf);

        host.Click("PushButtonAction");
        Assert.Equal(2, GameManager.Island.IslandCount);
        Assert.StartsWith("これでやっと島に", TextOf(host, "ButtonMessageText"));
        Assert.True(host.Objects["ButtonMessage"].activeSelf);

        // Stage three loads fresh objects, so these are hidden by that scene's own Start, not by
        // the earlier click.
        host.Click("PushButtonAction");
        Assert.Equal(3, GameManager.Island.IslandCount);
        Assert.False(host.Objects["ButtonMessage"].activeSelf);
        Assert.False(host.Objects["ImageBLACK"].activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void HelpSwitchesToTheRoomAndBack(int stage)
    {
        Host host = Stage(stage);
        host.Click("PushButtonHelp");
        // The first click moves PanelWalls 2000 left and the second brings it back to the origin.
        Assert.Equal((-2000f, 0f, 0f), At(host.Objects["PanelWalls"]));
        host.Click("PushButtonHelp");
        Assert.Equal((0f, 0f, 0f), At(host.Objects["PanelWalls"]));
    }

    [Fact]
    public void ListOpensAndCloses()
    {
        Host host = Stage(1);
        host.Click("PushButtonList");
        Assert.True(host.Objects["ImageList"].activeSelf);
        Assert.Equal((710f, 0f, 0f), At(host.Objects["ImageList"]));
        Assert.Equal((370f, 0f, 0f), At(host.Objects["ButtonList"]));
        host.Click("PushButtonList");
        Assert.False(host.Objects["ImageList"].activeSelf);
        Assert.Equal((1210f, 0f, 0f), At(host.Objects["ImageList"]));
        Assert.Equal((880f, 0f, 0f), At(host.Objects["ButtonList"]));
    }

    // questionAt: the press that shows ButtonAnswer; 0 where the stage has no question.
    [Theory]
    [InlineData(1, 3, 4)]
    [InlineData(4, 4, 5)]
    [InlineData(10, 0, 4)]
    public void IslanderTalksLineByLine(int stage, int questionAt, int presses)
    {
        Host host = Stage(stage);
        // Click matches the first word exactly against a public method name, so these names must
        // be spelled as the scripts spell them.
        host.Click("PushButonnHuman" + stage);
        Assert.False(host.Objects["ButtonHuman"].GetComponent<Button>().interactable);
        Assert.Equal("こんにちわ", TextOf(host, "ButtonMessageText"));
        // The first line shows on the Human click, so presses count from 2; for stage 1
        // (questionAt 3, presses 4) press 2 leaves ButtonAnswer hidden and press 3 shows it.
        for (int press = 2; press < presses; press++)
        {
            string before = TextOf(host, "ButtonMessageText");
            host.Click("PushButtonMassege" + stage);
            Assert.NotEqual(before, TextOf(host, "ButtonMessageText"));
            Assert.Equal(press >= questionAt && questionAt > 0, host.Objects["ButtonAnswer"].activeSelf);
        }
        Assert.True(host.Objects["ButtonMessage"].activeSelf);
        host.Click("PushButtonMassege" + stage);
        Assert.False(host.Objects["ButtonMessage"].activeSelf);
        Assert.Equal(questionAt == 0, host.Objects["ButtonAction"].activeSelf);
    }

    [Fact]
    public void WrongThenRightBuilding()
    {
        Host host = Stage(1);
        // Hotel is passed as an argument, so Host makes it hidden with a Button whose interactable
        // flag can be read.
        host.Click("PushButtonFalse Hotel");
        Assert.True(host.Objects["FalseMessage"].activeSelf);
        Assert.Equal("別のもののほうが良いと思います", TextOf(host, "FalseMessageText"));
        Assert.False(host.Objects["Hotel"].GetComponent<Button>().interactable);
        host.Click("PushButtonAnswerFalseMessage");
        Assert.False(host.Objects["FalseMessage"].activeSelf);

        host.Click("PushButtonTrue Supermarket");
        Assert.True(host.Objects["TrueMessage"].activeSelf);
        Assert.Equal("さすがです！", TextOf(host, "TrueMessageText"));
        Assert.False(host.Objects["Supermarket"].GetComponent<Button>().interactable);
        // The right answer takes two clicks: the first swaps the text and keeps ButtonAction
        // hidden, the second closes TrueMessage and shows it.
        host.Click("PushButtonAnswerTrueMessage");
        Assert.NotEqual("さすがです！", TextOf(host, "TrueMessageText"));
        Assert.False(host.Objects["ButtonAction"].activeSelf);
        host.Click("PushButtonAnswerTrueMessage");
        Assert.True(host.Objects["ButtonAction"].activeSelf);
        Assert.False(host.Objects["TrueMessage"].activeSelf);
    }

    [Fact]
    public void DisplayShowsTheObject()
    {
        Host host = Stage(1);
        // Supermarket first appears here as an argument, so it starts hidden and this shows
        // Display turning it on.
        host.Click("Display Supermarket");
        Assert.True(host.Objects["Supermarket"].activeSelf);
    }

    [Fact]
    public void ActionGoesToTheNextStageButNotPastTen()
    {
        Host host = Stage(1);
        host.Click("PushButtonAction");
        Assert.Equal("Game Scene2", host.SceneName);
        Assert.Equal(2, GameManager.Island.IslandCount);

        host = Stage(10);
        Assert.Equal("Game Scene10", host.SceneName);
        // Host reloads only when the active scene's name changes, so staying at ten leaves scene
        // and count as they were.
        host.Click("PushButtonAction");
        Assert.Equal("Game Scene10", host.SceneName);
        Assert.Equal(10, GameManager.Island.IslandCount);
    }

    [Fact]
    public void EndGoesBackToTheTitle()
    {
        Host host = Stage(10);
        host.Click("PushButtonEnd");
        Assert.Equal("End Scene", host.SceneName);
        host.Click("PushButtonTitle");
        Assert.Equal("Title Scene", host.SceneName);
    }
}
