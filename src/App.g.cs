// Stands in for what the Silverlight build generates from App.xaml.
using System;

namespace SilverlightApplication2
{
    public partial class App
    {
        private void InitializeComponent()
        {
            LoadComponent(this, new Uri("/SilverlightApplication2;component/App.xaml", UriKind.Relative));
        }
    }
}
