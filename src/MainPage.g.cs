// What the XAML compiler generates for MainPage.xaml: its named fields and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace WPHareAndHounds
{
    public partial class MainPage : PhoneApplicationPage
    {
        internal Grid ContentPanel;
        internal Button button1, button2, button3, button4, button5, button6, button7, button8, button9, button10, button11;
        internal Button btnHelp, btnStart;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WPHareAndHounds;component/MainPage.xaml", UriKind.Relative));
            ContentPanel = (Grid)FindName("ContentPanel");
            button1 = (Button)FindName("button1");
            button2 = (Button)FindName("button2");
            button3 = (Button)FindName("button3");
            button4 = (Button)FindName("button4");
            button5 = (Button)FindName("button5");
            button6 = (Button)FindName("button6");
            button7 = (Button)FindName("button7");
            button8 = (Button)FindName("button8");
            button9 = (Button)FindName("button9");
            button10 = (Button)FindName("button10");
            button11 = (Button)FindName("button11");
            btnHelp = (Button)FindName("btnHelp");
            btnStart = (Button)FindName("btnStart");
        }
    }
}
