/*
 * Holds one order: an optional date and its detail lines. OrderDetails starts as an empty list, so
 * callers can add lines directly.
 */
using System;
using System.Collections.Generic;

namespace WPF_Demo
{
    public class Order
    {
        private DateTime? _orderDate;
        public DateTime? OrderDate
        {
            get { return _orderDate; }
            set { _orderDate = value; }
        }
        
        public List<OrderDetail> OrderDetails
        {
            get { return _orderDetails; }
            set { _orderDetails = value; }
        }
        private List<OrderDetail> _orderDetails = new List<OrderDetail>();
    }
}
