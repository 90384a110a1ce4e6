using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WPHareAndHounds;
using Xunit;

// One class, so that its tests run one at a time: message boxes print to the shared standard output.
public class GameTests
{
    readonly App app = new App();
    readonly MainPage page;
    readonly StringWriter screen = new StringWriter();

    public GameTests()
    {
        Console.SetOut(screen);
        app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        page = (MainPage)app.RootFrame.Content;
    }

    Button Named(string name) => (Button)page.FindName(name);

    // "8-6 1-3" taps button8 then button6 (a hound's move), then button1 and button3 (the hare's).
    void Play(string moves)
    {
        foreach (var square in moves.Split(' ', '-'))
            Named("button" + square).PerformClick();
    }

    // The squares row by row, top to bottom: H the hare, D a hound, . empty.
    string Board() => string.Join("|", ((Grid)page.FindName("ContentPanel")).Children.Cast<Button>()
        .Where(b => b.Content == null).GroupBy(b => b.Margin.Top)
        .Select(row => string.Concat(row.Select(b => ((SolidColorBrush)b.Background).Color)
            .Select(c => c == Colors.White ? 'H' : c == Colors.Brown ? 'D' : '.'))));

    string[] Messages() => screen.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void AppStartsOnMainPage()
    {
        Assert.Equal(new Thickness(180, 525, 0, 0), Named("button4").Margin);
        Assert.Same(app.RootFrame, app.RootVisual);
    }

    [Fact]
    public void StartLaysOutThePiecesAndRestartLaysThemOutAfresh()
    {
        Named("btnStart").PerformClick();
        Assert.Equal("H|...|...|D.D|D", Board());
        Assert.Equal("Restart", Named("btnStart").Content);

        Play("8-6 1-3 11-9 3");
        Named("btnStart").PerformClick();
        Assert.Equal("H|...|...|D.D|D", Board());

        Play("4-10");
        Assert.Equal("H|...|...|DDD|.", Board());
        Assert.Empty(Messages());
    }

    [Fact]
    public void HoundsMoveUpDiagonallyUpOrSideways()
    {
        Named("btnStart").PerformClick();
        Play("1 7");
        Play("8-7 1-3");
        // Down from button7 is refused and keeps the turn; tapping button11 selects it instead.
        Play("7-10-11-9 3-1 7-6");
        Assert.Equal("H|...|D.D|...|D", Board());
        Assert.Equal(new[] { "You have to select one of the brown", "You have to select one of the brown" }, Messages());
    }

    [Fact]
    public void HoundsMoveNoDiagonalFromTheThreeMiddleEdgeSquares()
    {
        Named("btnStart").PerformClick();
        // Refused: 10 to 6, 6 to 3, 9 to 3.
        Play("4-10 1-5 10-6-7 5-1 8-6 1-5 6-3-2 5-1 11-9 1-3 7-6 3-1 9-3-5");
        Assert.Equal("H|D.D|D..|...|.", Board());
        Assert.Empty(Messages());
    }

    [Fact]
    public void HareMovesToANeighbouringEmptySquare()
    {
        Named("btnStart").PerformClick();
        Play("11-9 9 1-9-2");
        // Refused: 6 to 10, 9 to 10, 10 to 6 and 10 to 9, all diagonal.
        Play("9-5 2-6 5-3 6-10-7 3-5 7-9 5-3 9-10-7 3-5 7-10 5-3 10-6-9");
        Assert.Equal(".|.D.|...|DH.|D", Board());
        Assert.Equal(new[] { "You have to select the white brick", "Choose a black brick to move to" }, Messages());
    }

    [Fact]
    public void HareWinsOnTheBottomSquare()
    {
        Named("btnStart").PerformClick();
        Play("8-6 1-3 4-10 3-7 11-9 7-8 6-2 8-4");
        Assert.Equal(new[] { "The Hare won" }, Messages());
    }

    [Fact]
    public void HareWinsOnTheTenthSidewaysHoundMoveInARow()
    {
        Named("btnStart").PerformClick();
        var sideways = string.Concat(Enumerable.Repeat("8-10 1-3 10-8 3-1 ", 4));
        var sidewaysFromButton3 = string.Concat(Enumerable.Repeat("8-10 3-1 10-8 1-3 ", 4));
        // Eight sideways moves and a forward one, twice (from a square with diagonals and from one
        // without), each starting the count again; then nine sideways.
        Play(sideways + "11-9 1-3 " + sidewaysFromButton3 + "9-5 3-1 " + sideways + "8-10 1-3");
        Assert.Empty(Messages());

        Play("10-8 3-1");
        Assert.Equal(new[] { "The Hare won" }, Messages());
    }

    [Fact]
    public void HoundsWinWhenTheHareCannotMove()
    {
        Named("btnStart").PerformClick();
        Play("8-6 1-3 6-2 3-1 11-9 1-3 9-5 3-1 4-10 1-3 10-7 3-1");
        Assert.Empty(Messages());

        Play("7-3");
        Assert.Equal(new[] { "The Hounds won" }, Messages());

        // On button6 the hare moves only orthogonally: hounds on 2, 3 and 10 leave it 7 and 8.
        Named("btnStart").PerformClick();
        Play("8-6 1-3 6-2 3-7 4-10 7-6 11-9 6-7 9-5 7-6 5-3");
        Named("btnStart").PerformClick();
        Play("4-10 1-3 10-7 3-5 7-2 5-3 11-9 3-6 9-7");
        Assert.Equal(new[] { "The Hounds won", "The Hounds won" }, Messages());
    }

    [Fact]
    public void HelpShowsTheRules()
    {
        Named("btnHelp").PerformClick();
        Assert.StartsWith("Hare & Hounds, classic board game.", Assert.Single(Messages()));
    }
}
