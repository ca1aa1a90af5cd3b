/*
 * Starts the app, optionally sets the price slider's range from two numeric arguments, then prints
 * the price labels, the item count and the text of each book page.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using SilverlightApplication2;
using Telerik.Windows.Controls;

var app = new App();
app.Start();
var page = (MainPage)app.RootVisual;
var slider = (RadSlider)page.FindName("priceSlider");
if (args.Length == 2)
{
    // Run also drains any queued dispatcher work before returning, so that work is done before the
    // labels below are read.
    app.Run(() => { slider.SelectionStart = double.Parse(args[0]); slider.SelectionEnd = double.Parse(args[1]); });
}
string Text(string name) => ((TextBlock)page.FindName(name)).Text;
Console.WriteLine($"{Text("startPriceTextBlock")} to {Text("endPriceTextBlock")}: {Text("numberOfItemsTextBlock")} items");
foreach (Panel bookPage in ((RadBook)page.FindName("book1")).Pages)
{
    Console.WriteLine(string.Join(" ", bookPage.Children.Cast<TextBlock>().Select(t => t.Text)));
}
app.Close();
