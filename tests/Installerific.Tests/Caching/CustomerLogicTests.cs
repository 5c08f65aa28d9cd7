/*
 * Runs the WPF and Windows Phone demos' CustomerLogic against the static SmartCache.Cache, then
 * checks what they left behind. Each test first empties the storage the demo writes to and records
 * the start time. It then lets the demo save and load its hundred customers. Finally it points
 * SmartCache.Cache at a freshly made provider of the same kind and reads every customer back
 * through AssertHundredCustomers. The flatten delegate lets one helper check the two demos'
 * unrelated Customer types field by field.
 */
using System;
using System.IO;
using KellermanSoftware.Caching;
using KellermanSoftware.Caching.CacheProviders;
using Xunit;

namespace Installerific.Tests.Caching
{
    // One class: both demos share the static SmartCache.Cache, so their tests must not run side by side.
    public class CustomerLogicTests
    {
        [Fact]
        public void WpfDemo_Save100CustomersThenLoad100Customers_LeavesTheHundredCustomersInTheFolder()
        {
            // The folder is taken from a new provider, so the test deletes the same folder the
            // provider writes its files to.
            string folder = new NinjaDbProCacheProvider().Folder;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            DateTime start = DateTime.Now;

            WPF_Demo.CustomerLogic logic = new WPF_Demo.CustomerLogic();
            logic.Save100Customers();
            logic.Load100Customers();

            // There is one file per customer: a hundred saves leave exactly a hundred files in the
            // freshly emptied folder.
            Assert.Equal(100, Directory.GetFiles(folder).Length);
            // A new provider instance makes the reads below come from what was stored rather than
            // from the demo's provider object.
            SmartCache.Cache.Storage = new NinjaDbProCacheProvider();
            AssertHundredCustomers<NETCachingLibraryDemo.Customer>(i => i.ToString(), start, c =>
                (c.Id, c.FirstName, c.LastName, c.Orders.Count, c.Orders[0].OrderDate, c.Orders[0].OrderDetails.Count,
                 c.Orders[0].OrderDetails[0].Product, c.Orders[0].OrderDetails[0].Price, c.Orders[0].OrderDetails[0].Quantity));
        }

        [Fact]
        public void WindowsPhoneDemo_Save100CustomersThenLoad100Customers_LeavesTheHundredCustomersInTheStore()
        {
            // Setup and then ClearAll empty this provider's store before the demo runs, so the
            // later reads see only this run's customers.
            SmartCache.Cache.Storage = new IsolatedStorageProvider();
            SmartCache.Cache.Setup();
            SmartCache.Cache.ClearAll();
            DateTime start = DateTime.Now;

            Windows_Phone_Demo.CustomerLogic logic = new Windows_Phone_Demo.CustomerLogic();
            logic.Save100Customers();
            logic.Load100Customers();

            SmartCache.Cache.Storage = new IsolatedStorageProvider();
            // This demo stores customers under the keys Customer1 to Customer100, instead of the
            // bare numbers the WPF demo uses.
            AssertHundredCustomers<Windows_Phone_Demo.Customer>(i => "Customer" + i, start, c =>
                (c.Id, c.FirstName, c.LastName, c.Orders.Count, c.Orders[0].OrderDate, c.Orders[0].OrderDetails.Count,
                 c.Orders[0].OrderDetails[0].Product, c.Orders[0].OrderDetails[0].Price, c.Orders[0].OrderDetails[0].Quantity));
        }

        // Reads the customers back through the new provider: each as CustomerLogic made it, John Smith with one
        // order of this run holding one detail, 7 Spam at 2.99.
        private static void AssertHundredCustomers<T>(Func<int, string> key, DateTime start,
            Func<T, (int, string, string, int, DateTime?, int, string, decimal?, int?)> flatten)
        {
            // Setup runs after the caller has set the new Storage, so the loads below go through
            // that provider.
            SmartCache.Cache.Setup();
            for (int i = 1; i <= 100; i++)
            {
                var (id, firstName, lastName, orders, orderDate, details, product, price, quantity) = flatten(SmartCache.Cache.Load<T>(key(i)));
                Assert.Equal((i, "John", "Smith", 1, 1, "Spam", 2.99m, 7), (id, firstName, lastName, orders, details, product, price, quantity));
                // The order date is checked apart from the tuple: it must lie between the test's
                // start and now, and Value throws if the date is null.
                Assert.InRange(orderDate.Value, start, DateTime.Now);
            }
        }
    }
}
