/*
 * Holds one order line: a product name that starts empty, plus a price and a quantity that stay
 * null until set.
 */
namespace Windows_Phone_Demo;

public class OrderDetail
{
    private string _product = string.Empty;
    public string Product
    {
        get { return _product; }
        set { _product = value; }
    }

    private decimal? _price;
    public decimal? Price
    {
        get { return _price; }
        set { _price = value; }
    }

    private int? _quantity;
    public int? Quantity
    {
        get { return _quantity; }
        set { _quantity = value; }
    }
}
