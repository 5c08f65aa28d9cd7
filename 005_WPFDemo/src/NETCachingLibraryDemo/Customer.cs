/*
 * Holds a customer's id, names and orders. The strings start empty and the list starts as an empty
 * list, so a new Customer has no null members until a setter assigns null.
 */
using System.Collections.Generic;
using WPF_Demo;

namespace NETCachingLibraryDemo
{
    public class Customer
    {
        private int _id = 0;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _firstName = string.Empty;
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        private string _lastName = string.Empty;
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        private List<Order> _orders = new List<Order>();
        public List<Order> Orders
        {
            get { return _orders; }
            set { _orders = value; }
        }
    }
}
