/*
 * Shows the generated store items in book1, limited to items whose price lies inside the price
 * slider's selected range. The filter runs once at construction and again on each range change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace SilverlightApplication2
{
    public partial class MainPage : UserControl
    {
        StoreItems storeItems = new StoreItems();

        public MainPage()
        {
            InitializeComponent();
            FilterCollection();
        }

        private void RadSlider_SelectionRangeChanged(object sender, RoutedPropertyChangedEventArgs<SelectionRangeChangedEventArgs> e)
        {
            FilterCollection();
        }
        void FilterCollection()
        {
            // Both ends are inclusive, so an item priced exactly at SelectionStart or SelectionEnd
            // is kept.
            List<StoreItem> filteredCollection = storeItems.Where(b => b.Price >= priceSlider.SelectionStart && b.Price <= priceSlider.SelectionEnd).ToList();
            book1.ItemsSource = filteredCollection;
            // The cast drops any fraction, so a start of 49.7 shows as 49.
            startPriceTextBlock.Text = ((int)priceSlider.SelectionStart).ToString();
            endPriceTextBlock.Text = ((int)priceSlider.SelectionEnd).ToString();
            numberOfItemsTextBlock.Text = filteredCollection.Count.ToString();
        }
    }
}
