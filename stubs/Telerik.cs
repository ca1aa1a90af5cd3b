// Stand-in for Telerik's RadControls: the slider and the book, without drawing.
using System;
using System.Collections;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public abstract class DataTemplateSelector
    {
        public abstract DataTemplate SelectTemplate(object item, DependencyObject container);
    }

    public class SelectionRangeChangedEventArgs : EventArgs
    {
    }

    public class RadSlider : FrameworkElement
    {
        double selectionStart;
        double selectionEnd;

        public double Minimum { get; set; }
        public double Maximum { get; set; } = 1;
        public bool IsSelectionRangeEnabled { get; set; }

        public event EventHandler<RoutedPropertyChangedEventArgs<SelectionRangeChangedEventArgs>> SelectionRangeChanged;

        public double SelectionStart
        {
            get { return selectionStart; }
            set { Select(ref selectionStart, value); }
        }

        public double SelectionEnd
        {
            get { return selectionEnd; }
            set { Select(ref selectionEnd, value); }
        }

        void Select(ref double end, double value)
        {
            value = Math.Clamp(value, Minimum, Maximum);
            if (end != value)
            {
                end = value;
                SelectionRangeChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<SelectionRangeChangedEventArgs>());
            }
        }
    }

    public class RadBook : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
        public DataTemplateSelector LeftPageTemplateSelector { get; set; }
        public DataTemplateSelector RightPageTemplateSelector { get; set; }

        // The first page is on the right.
        public IEnumerable Pages
        {
            get
            {
                int page = 0;
                foreach (object item in ItemsSource)
                {
                    DataTemplateSelector selector = page++ % 2 == 0 ? RightPageTemplateSelector : LeftPageTemplateSelector;
                    yield return selector.SelectTemplate(item, this).LoadContent(item);
                }
            }
        }
    }
}
