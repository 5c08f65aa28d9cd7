using System.Windows;
using System.Windows.Controls;

namespace CyreVan
{
    /// <summary>
    /// Interaction logic for InputWindow.xaml
    /// </summary>
    public partial class InputWindow
    {
        public string Input { get; private set; }

        public InputWindow(string title, string prompt)
        {
            InitializeComponent();
            Title = title;
            GuiUtility.CreateLabelWithHyperLink(m_promptText, prompt);
            inputTextBox.Focus();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Input = inputTextBox.Text;
            DialogResult = true;
        }
    }
}
