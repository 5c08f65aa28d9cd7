using System;
using System.Collections.Generic;

namespace Windows_Phone_Demo;

public class Order
{
    /// <summary>
    /// Starts as an empty list, so callers can add detail lines without creating it first.
    /// </summary>
    private List<OrderDetail> _orderDetails = new List<OrderDetail>();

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
}
