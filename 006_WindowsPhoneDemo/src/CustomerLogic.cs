/*
 * Times saving and loading 100 identical sample customers through SmartCache, which is backed by
 * isolated storage. Save100Customers clears the cache and writes the keys Customer1 through
 * Customer100. Load100Customers reads those keys back, and first writes them itself if this
 * instance has not saved yet. Both methods return the elapsed wall-clock time in milliseconds.
 */
using System;
using System.Collections.Generic;
using KellermanSoftware.Caching;
using KellermanSoftware.Caching.CacheProviders;

namespace Windows_Phone_Demo;

public class CustomerLogic
{
    #region Private Fields
    /// <summary>
    /// Set after every full write, so Load100Customers reseeds the cache only when this instance
    /// has never written it.
    /// </summary>
    private bool _customersSaved;
    #endregion

    #region Constructor
    public CustomerLogic()
    {
        SmartCache.Cache.Storage = new IsolatedStorageProvider();
        SmartCache.Cache.Setup();
    }
    #endregion

    #region Public Methods
    public int Save100Customers()
    {
        SmartCache.Cache.ClearAll();

        var start = DateTime.Now;

        for (var i = 1; i <= 100; i++)
        {
            Customer customer = CreateCustomer(i);
            var key = $"Customer{i}";
            SmartCache.Cache.Save(key, customer);
        }

        var elapsed = DateTime.Now - start;
        _customersSaved = true;
        // Convert.ToInt32 rounds to the nearest whole number, so 12.6 ms is reported as 13.
        return Convert.ToInt32(elapsed.TotalMilliseconds);
    }

    public int Load100Customers()
    {
        var customers = new List<Customer>();

        // Seeding happens before start is taken, so its cost is left out of the load timing.
        if (!_customersSaved)
        {
            SmartCache.Cache.ClearAll();
            for (var i = 1; i <= 100; i++)
            {
                Customer customer = CreateCustomer(i);
                var key = $"Customer{i}";
                SmartCache.Cache.Save(key, customer);
            }
            _customersSaved = true;
        }

        var start = DateTime.Now;

        for (var i = 1; i <= 100; i++)
        {
            var key = $"Customer{i}";
            customers.Add(SmartCache.Cache.Load<Customer>(key));
        }

        var elapsed = DateTime.Now - start;
        
        return Convert.ToInt32(elapsed.TotalMilliseconds);
    }
    #endregion

    #region Private Methods

    private Customer CreateCustomer(int id)
    {
        var customer = new Customer { Id = id, FirstName = "John", LastName = "Smith" };
        // Orders cannot be null here, because a new Customer starts with an empty list.
        customer.Orders!.Add(new Order());
        customer.Orders[0].OrderDate = DateTime.Now;
        customer.Orders[0].OrderDetails.Add(new OrderDetail());
        customer.Orders[0].OrderDetails[0].Product = "Spam";
        customer.Orders[0].OrderDetails[0].Price = 2.99M;
        customer.Orders[0].OrderDetails[0].Quantity = 7;

        return customer;
    }

    #endregion

}
