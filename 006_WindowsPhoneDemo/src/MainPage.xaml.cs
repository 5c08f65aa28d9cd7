/*
 * Code-behind for a page whose two buttons run the save and load timings and show the milliseconds
 * in their labels. Both handlers share one CustomerLogic that is created on the first click.
 * Saving before loading therefore spares the load from reseeding. Any exception is shown in a
 * message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Windows_Phone_Demo;

public partial class MainPage : PhoneApplicationPage
{
    private CustomerLogic? _logic;


    // Constructor
    public MainPage()
    {
        InitializeComponent();
    }

    private void saveButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_logic == null)
                _logic = new CustomerLogic();

            this.saveLabel.Text = $"{_logic.Save100Customers()} milliseconds";
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }
    }

    private void loadButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_logic == null)
                _logic = new CustomerLogic();

            this.loadLabel.Text = $"{_logic.Load100Customers()} milliseconds";
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }
    }
}
