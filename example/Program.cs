// Does the phone's part: starts the app, opens its first page, then taps the buttons named on standard
// input, one a line, and after each tap prints the board (H the hare, D a hound, . an empty square) and
// the labels of the other buttons. Message boxes print themselves.
using System.Windows.Controls;
using System.Windows.Media;
using WPHareAndHounds;

var app = new App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
var page = (MainPage)app.RootFrame.Content;
var buttons = ((Grid)page.FindName("ContentPanel")).Children.Cast<Button>().ToList();

char Mark(Button square)
{
    var color = ((SolidColorBrush)square.Background).Color;
    return color == Colors.White ? 'H' : color == Colors.Brown ? 'D' : '.';
}

string line;
while ((line = Console.ReadLine()) != null)
{
    if (page.FindName(line.Trim()) is not Button tapped)
    {
        Console.WriteLine($"There is no button named '{line.Trim()}'");
        continue;
    }
    tapped.PerformClick();
    foreach (var row in buttons.Where(b => b.Content == null).GroupBy(b => b.Margin.Top))
        Console.WriteLine(string.Concat(new[] { 15.0, 180, 345 }.Select(left => row.FirstOrDefault(b => b.Margin.Left == left) is Button square ? Mark(square) : ' ')));
    Console.WriteLine(string.Join(" ", buttons.Where(b => b.Content != null).Select(b => $"[{b.Content}]")));
}
