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
    readonly StringWriter console = new StringWriter();
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    string screen;

    public GameTests()
    {
        Console.SetOut(console);
        screen = Program.Start(prefs);
    }

    string Do(string command) => screen = Program.Command(command);

    string Line(string head) => screen.Split('\n').First(l => l.StartsWith(head)).Substring(head.Length);

    string[] Boxes => Line("boxes: ").Split(' ');

    string[] Tiles => Line("tiles: ").Split(' ');

    string Tile(char letter) => Tiles.First(t => t[0] == letter);

    static string Word(int level) => Resources.Load<TextAsset>("levels").text.Split('\n')[level - 1].Split(',')[0].ToUpper();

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
        Assert.Equal(new[] { word[0] + "_0", "[_1]" }.Concat(Enumerable.Range(2, word.Length - 2).Select(i => "_" + i)), Boxes);
        Assert.Equal(16, Tiles.Length);
        Assert.All(word, letter => Assert.True(Tiles.Count(t => t[0] == letter) >= word.Count(l => l == letter)));

        Do("press BtnGotIt");
        Spell(word.Substring(1));
        Assert.Contains("panel: canvasSS", screen);
        Assert.Equal(1, Common.GetInt(Common.CURR_LEVEL));

        Do("press BtnNext");
        Assert.StartsWith("LEVEL 2 ", screen);
        Assert.Contains("picture: " + Word(2).ToLower(), screen);
        Assert.Equal(Word(2).Length, Boxes.Length);
    }
}
