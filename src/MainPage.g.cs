// Stands in for what the Silverlight build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication2
{
    public partial class MainPage
    {
#pragma warning disable 0649 // set by Application.LoadComponent
        internal Grid LayoutRoot;
        internal TextBlock startPriceTextBlock;
        internal RadSlider priceSlider;
        internal TextBlock endPriceTextBlock;
        internal RadBook book1;
        internal TextBlock numberOfItemsTextBlock;

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication2;component/MainPage.xaml", UriKind.Relative));
        }
    }
}
