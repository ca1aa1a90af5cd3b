/*
 * Picks the template for each item by its runtime type: Ring and Bicycle get their own templates,
 * and every other item, null included, falls through to WatchTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication2
{
    public class PageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate RingTemplate { get; set; }
        public DataTemplate BicycleTemplate { get; set; }
        public DataTemplate WatchTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is Ring)
            {
                return RingTemplate;
            }
            else if (item is Bicycle)
            {
                return BicycleTemplate;
            }
            else
            {
                // A Watch lands here by elimination, not by a type check.
                return WatchTemplate;
            }
        }
    }
}
