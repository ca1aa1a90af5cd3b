/*
 * Builds 60 store items, 20 each of rings, watches and bicycles with random prices, in a
 * collection that raises change notifications. Each item subclass only sets its Name and Price.
 */
using System.Collections.ObjectModel;
using System;

namespace SilverlightApplication2
{
    public class StoreItems : ObservableCollection<StoreItem>
    {
        public StoreItems()
        {
            // Seeded from the current millisecond, so two collections built in the same
            // millisecond get identical prices.
            Random rnd = new Random(DateTime.Now.Millisecond);
            for (int i = 0; i < 20; i++)
            {
                // Next excludes its upper bound, so ring prices run from 10 to 199; watches
                // likewise run 100 to 299 and bicycles 50 to 499.
                Add(new Ring(rnd.Next(10, 200)));
            }
            for (int i = 0; i < 20; i++)
            {
                Add(new Watch(rnd.Next(100, 300)));
            }
            for (int i = 0; i < 20; i++)
            {
                Add(new Bicycle(rnd.Next(50, 500)));
            }            
        }
    }
    public class StoreItem
    {
        public StoreItem()
        {
            Price = 0;
            Name = string.Empty;
        }
        public int Price { get; set; }
        public string Name { get; set; }
    }
    public class Ring : StoreItem
    {
        public Ring(int price)
        {
            Name = "Ring";
            Price = price;
        }
    }
    public class Watch : StoreItem
    {
        public Watch(int price)
        {
            Name = "Watch";
            Price = price;
        }
    }
    public class Bicycle : StoreItem
    {
        public Bicycle(int price)
        {
            Name = "Bicycle";
            Price = price;
        }
    }
}
