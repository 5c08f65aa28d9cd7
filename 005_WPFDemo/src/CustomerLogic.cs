/*
 * Times how long it takes to write and then read back 100 sample customers through the shared
 * SmartCache.Cache store, and returns the elapsed milliseconds. The constructor configures that
 * store, so both timing methods depend on it having run. A flag records whether a save pass has
 * finished, which lets Load100Customers fill the cache itself when no save has happened yet.
 */
using System;
using System.Collections.Generic;
using KellermanSoftware.Caching;
using KellermanSoftware.Caching.CacheProviders;
using NETCachingLibraryDemo;

namespace WPF_Demo
{
    /// <summary>
    /// This is an example of how to use caching.
    /// </summary>
    public class CustomerLogic
    {
        public CustomerLogic()
        {
            // Storage is assigned before Setup, and because the cache is reached through a static
            // member, a second CustomerLogic reconfigures it for every user.
            SmartCache.Cache.Storage = new NinjaDbProCacheProvider();        
            SmartCache.Cache.Setup();
        }

        /// <summary>
        /// Nothing resets this flag, so later loads reuse whatever the cache currently holds.
        /// </summary>
        bool _customersSaved;

        public int Save100Customers()
        {
            // The clear runs before dt is taken, so it is not counted in the timing.
            SmartCache.Cache.ClearAll();
            DateTime dt = DateTime.Now;
            
            for (int i = 1; i <= 100; i++)
            {
                Customer cust = CreateCustomer(i);
                // Keys are the ids as strings, "1" to "100", and Load100Customers builds them the
                // same way.
                string key = i.ToString();

                SmartCache.Cache.Save(key, cust);
            }

            TimeSpan ts = DateTime.Now - dt;
            _customersSaved = true;
            // Convert.ToInt32 rounds the fractional milliseconds, so 12.6 becomes 13.
            return Convert.ToInt32(ts.TotalMilliseconds);
        }

        public int Load100Customers()
        {
            List<Customer> custs = new List<Customer>();
            string key;

            //Create customers if they haven't yet been created
            if (!_customersSaved)
            {
                // The cache is filled here, before dt is taken, so the measured loop only reads.
                SmartCache.Cache.ClearAll();

                for (int i = 1; i <= 100; i++)
                {
                    Customer cust = CreateCustomer(i);
                    key = i.ToString();

                    SmartCache.Cache.Save(key, cust);
                }

                _customersSaved = true;
            }

            //Timer
            DateTime dt = DateTime.Now;

            //Load the customers
            for (int i = 1; i <= 100; i++)
            {
                key = i.ToString();
                // The list only forces each load to complete; it is never used afterwards.
                custs.Add(SmartCache.Cache.Load<Customer>(key));
            }

            //Timer
            return Convert.ToInt32((DateTime.Now - dt).TotalMilliseconds);
        }

        /// <summary>
        /// Only Id varies between customers, and this code relies on a new Customer already having
        /// an Orders list.
        /// </summary>
        Customer CreateCustomer(int id)
        {
            Customer c = new Customer();
            c.Id = id;
            c.FirstName = "John";
            c.LastName = "Smith";
            c.Orders.Add(new Order());
            c.Orders[0].OrderDate = DateTime.Now;
            c.Orders[0].OrderDetails.Add(new OrderDetail());
            c.Orders[0].OrderDetails[0].Product = "Spam";
            c.Orders[0].OrderDetails[0].Price = 2.99m;
            c.Orders[0].OrderDetails[0].Quantity = 7;

            return c;
        }
    }
}
