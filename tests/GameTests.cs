/*
 * Each test restarts from the title through Program.Begin, feeds commands to Program.Run and
 * checks the status line it returns: the scene name, every Text joined by " | ", then the player
 * and camera positions. Frames last 0.02 s, so frame counts below convert to seconds and
 * distances.
 */
using Xunit;

// Each test plays the example's own scenes from the title, as the README's commands do.
public class GameTests
{
    static string Play(params string[] commands)
    {
        // Begin reopens "title", which clears the previous test's objects and sets isPlaying back
        // to true after an escape.
        Program.Begin();
        string line = null;
        foreach (string command in commands) line = Program.Run(command);
        return line;
    }

    [Fact]
    public void TitleOpensTheGameAndTheInstructions()
    {
        Assert.StartsWith("SampleScene ", Play("click gameStart"));
        Assert.Equal("Explain []", Play("click gameExplain"));
    }

    [Fact]
    public void InstructionsGoBackToTitleOrPlay()
    {
        Assert.Equal("title []", Play("click gameExplain", "click mainMenu"));
        Assert.StartsWith("SampleScene ", Play("click gameExplain", "click playGame"));
    }

    [Fact]
    public void ClockShowsMinutesAndTwoDigitSeconds()
    {
        // Plus the click's two frames: 252 × 0.02 s = 5.04 s, and 3752 frames = 75.04 s, which is
        // 1:15.
        Assert.StartsWith("SampleScene [0 :05 | 0]", Play("click gameStart", "250"));
        Assert.StartsWith("SampleScene [1 :15 | 0]", Play("click gameStart", "3750"));
    }

    [Fact]
    public void ArrowKeysWalkWithTheCameraAbove()
    {
        Assert.EndsWith("player (0.00, 0.50, 1.00) camera (0.00, 10.00, 1.00)", Play("click gameStart", "up 10"));
        // This continues the same game, with no Begin in between.
        Assert.EndsWith("player (1.00, 0.50, 1.00) camera (1.00, 10.00, 1.00)", Program.Run("right 10"));
    }

    [Fact]
    public void SpaceJumpsOnceAndOnlyFromTheFloor()
    {
        string held = Play("click gameStart", "space 40");
        Assert.Contains("player (0.00, 1.28, 0.00)", held);
        // Holding space for 40 frames ends where one pressed frame plus 39 idle ones does, so a
        // held key jumps only once.
        Assert.Equal(held, Play("click gameStart", "space", "39"));
        Assert.Equal(Play("click gameStart", "space", "25"), Play("click gameStart", "space", "20", "space 5"));
        Assert.Contains("player (0.00, 0.50, 0.00)", Play("click gameStart", "space", "60"));
    }

    [Fact]
    public void GreenBoxAddsTenAndRedTakesTwentyOnce()
    {
        // Green sits at x = 3; 25 frames at 0.1 per frame reach x = 2.5, where the unit boxes
        // overlap.
        Assert.Contains("| 10]", Play("click gameStart", "right 25"));
        Program.Run("left 25");
        Assert.Contains("| 10]", Program.Run("right 25"));
        Program.Run("left 25");
        // Red at z = 3 takes 20 from the kept 10.
        Assert.Contains("| -10]", Program.Run("up 30"));
    }

    [Fact]
    public void FlagOpensTheScoreScreen()
    {
        Assert.Equal("SceneTwo [0 | 0 :01]", Play("click gameStart", "down 60"));
    }

    [Fact]
    public void FallingOffOpensGameOverThenBackToTitle()
    {
        // The floor box ends at x = -10, so 170 frames left walk off it and the player falls.
        Assert.Equal("GamOver [0 | 0 :02]", Play("click gameStart", "left 170"));
        Assert.Equal("title []", Program.Run("click backToMainMenu"));
    }

    [Fact]
    public void NextGameStartsAtZero()
    {
        Assert.StartsWith("SampleScene [0 :00 | 0]", Play("click gameStart", "right 25", "left 25", "down 60", "click backToMainMenu", "click gameStart"));
    }

    [Fact]
    public void EscapeQuitsFromTitlePlayAndScoreScreen()
    {
        Assert.Equal("quit", Play("escape"));
        Assert.Equal("quit", Play("click gameStart", "escape"));
        Assert.Equal("quit", Play("click gameStart", "left 170", "escape"));
    }
}
