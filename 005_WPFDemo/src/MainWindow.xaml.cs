/*
 * Times saving and loading of customers through one CustomerLogic, created on the first click of
 * either button and shared by both after that. Each button writes the returned figure plus "
 * milliseconds" into its label. Any exception, including one from creating the logic, is shown in
 * a message box.
 */
using System;
using System.Windows;

namespace WPF_Demo
{
    public partial class MainWindow : Window
    {
        private CustomerLogic _logic;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_logic == null)
                    _logic = new CustomerLogic();

                this.saveLabel.Text = _logic.Save100Customers() + " milliseconds";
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

                this.loadLabel.Text = _logic.Load100Customers() + " milliseconds";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
