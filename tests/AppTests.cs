using System.Windows;
using System.Windows.Controls;
using WPHareAndHounds;
using Xunit;

public class AppTests
{
    [Fact]
    public void AppStartsOnMainPage()
    {
        var app = new App();
        app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

        var page = Assert.IsType<MainPage>(app.RootFrame.Content);
        Assert.Equal(new Thickness(180, 525, 0, 0), Assert.IsType<Button>(page.FindName("button4")).Margin);
        Assert.Same(app.RootFrame, app.RootVisual);
    }
}
