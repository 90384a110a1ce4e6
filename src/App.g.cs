// What the XAML compiler generates for App.xaml.
using System;
using System.Windows;

namespace WPHareAndHounds
{
    public partial class App : Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WPHareAndHounds;component/App.xaml", UriKind.Relative));
        }
    }
}
