/*
 * Drives the example program through Program.Start and Program.Command, then checks three things:
 * the text screens it returns, what it prints to the captured console, and values read through
 * Common. The constructor redirects the console and starts a game on a prefs file named by a new
 * GUID in the temp folder. That file does not exist yet, so PlayerPrefs.Load starts each test with
 * no stored values. Every Do replaces the kept screen, which Line, Boxes, Tiles and Tile then
 * parse.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in is static: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example on a fresh install and plays it through its commands, as a user does.
public class GameTests
{
    /// <summary>
    /// Collects what the stubs print, such as "sound: right", ad lines and opened URLs, so a test
    /// can search it after the commands have run.
    /// </summary>
    readonly StringWriter console = new StringWriter();
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    string screen;

    public GameTests()
    {
        Console.SetOut(console);
        screen = Program.Start(prefs);
    }

    string Do(string command) => screen = Program.Command(command);

    /// <summary>
    /// First throws when no line starts with head, because Show drops any section whose items are
    /// empty; a missing section therefore fails the test here instead of giving an empty string.
    /// </summary>
    string Line(string head) => screen.Split('\n').First(l => l.StartsWith(head)).Substring(head.Length);

    string[] Boxes => Line("boxes: ").Split(' ');

    string[] Tiles => Line("tiles: ").Split(' ');

    /// <summary>
    /// Tiles are matched on their first character, the letter they carry; when several tiles hold
    /// that letter, the first listed is used.
    /// </summary>
    string Tile(char letter) => Tiles.First(t => t[0] == letter);

    /// <summary>
    /// Level n is line n - 1 of the levels resource, and its word is the text before the first
    /// comma; for example, Word(2) upper-cases the first field of the second line.
    /// </summary>
    static string Word(int level) => Resources.Load<TextAsset>("levels").text.Split('\n')[level - 1].Split(',')[0].ToUpper();

    // The first letter given, every other box empty and the focus on box 1.
    static string[] EmptyBoxes(string word) =>
        new[] { word[0] + "_0", "[_1]" }.Concat(Enumerable.Range(2, word.Length - 2).Select(i => "_" + i)).ToArray();

    /// <summary>
    /// While the guide is open, taps change nothing, as the first-play test shows, so every test
    /// that taps presses BtnGotIt first.
    /// </summary>
    void Play()
    {
        Do("press BtnPlay");
        Do("press BtnGotIt");
    }

    void Spell(string letters)
    {
        foreach (char letter in letters) Do("tap " + Tile(letter));
    }

    [Fact]
    public void PlayOpensLevelOneAndTheRightWordShowsSuccessThenTheNextLevel()
    {
        string word = Word(1);
        Do("press BtnPlay");
        Assert.StartsWith("LEVEL 1 HINTS(5)\n", screen);
        Assert.Equal(EmptyBoxes(word), Boxes);
        Assert.Equal(16, Tiles.Length);
        Assert.All(word, letter => Assert.True(Tiles.Count(t => t[0] == letter) >= word.Count(l => l == letter)));

        Do("press BtnGotIt");
        Spell(word.Substring(1));
        Assert.Contains("panel: canvasSS", screen);
        Assert.Equal(1, Common.GetInt(Common.CURR_LEVEL));
        Assert.Contains("sound: right", console.ToString());
        Assert.Contains("interstitial ad shows", console.ToString());

        Do("press BtnNext");
        Assert.StartsWith("LEVEL 2 ", screen);
        Assert.Contains("picture: " + Word(2).ToLower(), screen);
        Assert.Equal(Word(2).Length, Boxes.Length);
    }

    [Fact]
    public void AWrongWordStopsTapsAndOpensTheFalsePanelUntilContinue()
    {
        Play();
        string word = Word(1);
        // Fills boxes 1 to the second-last with the right letters, then puts a letter that is not
        // in the word into the last box; for "CAT" that is "A" and then any tile other than C, A
        // or T.
        Spell(word.Substring(1, word.Length - 2) + Tiles.First(t => !word.Contains(t[0]))[0]);
        Assert.Contains("panel: canvasFalse", screen);
        Assert.Contains("sound: wrong", console.ToString());
        Assert.DoesNotContain("sound: right", console.ToString());
        string shown = screen;
        // An unchanged screen shows that boxes ignore taps while canvasFalse is open.
        Assert.Equal(shown, Do("tap " + Boxes[1]));

        Do("press BtnContinue");
        Assert.DoesNotContain("canvasFalse", screen);
        // With every box filled, neither a tile nor a hint changes a box, and no hint is spent.
        shown = screen;
        Assert.Equal(shown, Do("tap " + Tiles[0]));
        Assert.Equal(shown, Do("press BtnHints"));
        Do("tap " + Boxes[1]);
        Assert.Equal("[_1]", Boxes[1]);
    }

    [Fact]
    public void TappingAFilledBoxEmptiesItAndAnEmptyBoxTakesTheFocusButBoxZeroIgnoresTaps()
    {
        Play();
        string tile = Tile(Word(1)[1]);
        Do("tap " + tile);
        // The tile leaves the tiles line once it fills box 1, and comes back when box 1 is
        // emptied.
        Assert.DoesNotContain(tile, Tiles);
        Do("tap " + Boxes[1]);
        Assert.Equal("[_1]", Boxes[1]);
        Assert.Contains(tile, Tiles);

        Do("tap _2");
        Assert.Equal("[_2]", Boxes[2]);
        string shown = screen;
        // Box 0 holds the given first letter, so tapping it leaves the screen as it was.
        Assert.Equal(shown, Do("tap " + Boxes[0]));
    }

    [Fact]
    public void AHintCostsOneAndFillsTheFocusedBoxButNoneIsSpentAtZeroOrWithoutATileToFillIt()
    {
        Play();
        Spell(Word(1).Substring(2, 1));
        string shown = screen;
        Assert.Equal(shown, Do("press BtnHints"));
        Do("tap " + Boxes[1]);
        Do("press BtnHints");
        // After the hint, HINTS drops from 5 to 4, box 1 shows the word's second letter, and one
        // of the 16 tiles is gone.
        Assert.StartsWith("LEVEL 1 HINTS(4)\n", screen);
        Assert.Equal(Word(1)[1] + "_1", Boxes[1]);
        Assert.Equal(15, Tiles.Length);

        // Sets the hint count to zero between commands, so the next press meets an empty count.
        Common.SetInt(Common.NUM_HINT, 0);
        shown = screen;
        Assert.Equal(shown, Do("press BtnHints"));
        Assert.Equal(0, Common.GetInt(Common.NUM_HINT));
    }

    [Fact]
    public void ClearAllEmptiesTheBoxesShowsEveryTileAndFocusesBoxOne()
    {
        Play();
        string word = Word(1);
        Spell(word.Substring(1, 1));
        Do("press BtnClearAll");
        Assert.Equal(EmptyBoxes(word), Boxes);
        Assert.Equal(16, Tiles.Length);
    }

    [Fact]
    public void SkipOpensTheNextLevelAndWrapsToLevelOneAfterTheLast()
    {
        Play();
        Do("press BtnTest");
        Assert.StartsWith("LEVEL 2 ", screen);
        Assert.Contains("picture: " + Word(2).ToLower(), screen);

        // Moves the current level so that the next skip passes the last level.
        Common.SetInt(Common.CURR_LEVEL, Common.MAX_LEVEL - 1);
        Do("press BtnTest");
        Assert.StartsWith("LEVEL 1 ", screen);
        Assert.Contains("picture: " + Word(1).ToLower(), screen);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Play();
        Do("press BtnRate");
        Assert.Contains("open URL: " + Common.androidUrl, console.ToString());
    }

    [Fact]
    public void TheFirstPlayGrantsHintsAndShowsTheGuideButALaterStartDoesNot()
    {
        Do("press BtnPlay");
        Assert.StartsWith("LEVEL 1 HINTS(5)\n", screen);
        Assert.Contains("panel: canvasGuide", screen);
        string shown = screen;
        Assert.Equal(shown, Do("tap " + Tile(Word(1)[1])));

        Do("press BtnGotIt");
        Do("press BtnHints");
        // The second Start reads the same prefs file, so what the first run saved decides the hint
        // count and whether the guide shows.
        Program.Start(prefs);
        Do("press BtnPlay");
        Assert.StartsWith("LEVEL 1 HINTS(4)\n", screen);
        Assert.DoesNotContain("canvasGuide", screen);
    }

    [Fact]
    public void AWatchedVideoAddsFiveHintsOnlyWhenTheServiceIsReady()
    {
        Play();
        Do("press BtnWatchRequest");
        Assert.Contains("panel: canvasHintReward", screen);
        string shown = screen;
        Assert.Equal(shown, Do("tap " + Tile(Word(1)[1])));
        Do("press BtnClose");
        Assert.DoesNotContain("canvasHintReward", screen);
        Do("tap " + Tile(Word(1)[1]));
        Assert.Equal(Word(1)[1] + "_1", Boxes[1]);

        Do("press BtnWatchRequest");
        Do("press BtnWatchVideo");
        // The reward adds 5 to the 5 hints the first play granted, giving 10, and closes the
        // panel.
        Assert.StartsWith("LEVEL 1 HINTS(10)\n", screen);
        Assert.DoesNotContain("canvasHintReward", screen);
        Do("tap " + Boxes[1]);
        Assert.Equal("[_1]", Boxes[1]);

        // With isInitialized false, the stub's IsReady returns false, so no video plays, the count
        // stays at 10 and the panel stays open.
        Advertisement.isInitialized = false;
        Do("press BtnWatchRequest");
        Do("press BtnWatchVideo");
        Assert.StartsWith("LEVEL 1 HINTS(10)\n", screen);
        Assert.Contains("panel: canvasHintReward", screen);
    }
}
