/*
 * Tests the app through its loaded MainPage. xUnit builds a new instance for each test, so each
 * test gets a freshly started App. Changes go through app.Run so that queued work finishes before
 * the asserts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Xunit;

namespace SilverlightApplication2.Tests
{
    public class AppTests
    {
        readonly App app = new App();
        readonly MainPage page;
        readonly RadBook book;

        public AppTests()
        {
            app.Start();
            page = (MainPage)app.RootVisual;
            book = (RadBook)page.FindName("book1");
        }

        [Fact]
        public void DraggingTheSliderShowsOnlyTheItemsPricedInsideIt()
        {
            var slider = (RadSlider)page.FindName("priceSlider");
            var all = book.ItemsSource.Cast<StoreItem>().ToList();
            var prices = all.Select(i => i.Price).OrderBy(p => p).ToList();
            // Takes the 21st and 41st lowest prices as the ends, so the range lies within the
            // data. This needs at least 41 items.
            int low = prices[20], high = prices[40];
            app.Run(() => { slider.SelectionStart = low; slider.SelectionEnd = high; });
            var shown = all.Where(i => i.Price >= low && i.Price <= high).ToList();
            Assert.Equal(shown, book.ItemsSource);

            // With low = 20 the slider start becomes 19.7, and the test expects the start label to
            // read 19 while the end label and the item count stay as before.
            app.Run(() => slider.SelectionStart = low - 0.3);
            string[] labels = { "startPriceTextBlock", "endPriceTextBlock", "numberOfItemsTextBlock" };
            Assert.Equal(new[] { low - 1, high, shown.Count }, labels.Select(n => int.Parse(((TextBlock)page.FindName(n)).Text)));
        }

        [Fact]
        public void EachPageShowsItsItemThroughTheTemplatePickedForIt()
        {
            var pages = book.Pages.Cast<Panel>().Select(p => string.Join(" ", p.Children.Cast<TextBlock>().Select(t => t.Text)));
            Assert.Equal(book.ItemsSource.Cast<StoreItem>().Select(i => i.Name + " " + i.Price), pages);
            var selector = (PageTemplateSelector)page.Resources["PageTemplateSelector"];
            // SelectTemplate gets a null item and container here and must still return
            // WatchTemplate.
            Assert.Same(selector.WatchTemplate, selector.SelectTemplate(null, null));
        }

        [Fact]
        public void AnErrorThatEscapesIsHandledAndReportedToThePage()
        {
            var error = new StringWriter();
            Console.SetError(error);
            app.Run(() => throw new Exception("a \"b\"" + Environment.NewLine + "c"));
            string script = error.ToString().TrimEnd();
            // Expects the message's double quotes to become single quotes and its line break to
            // become a \n escape, which keeps the script on one line.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", script);
            Assert.DoesNotContain("\n", script);
        }
    }
}
