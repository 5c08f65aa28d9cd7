/*
 * A text-prompt dialog: the constructor fills in the title and prompt, and the OK handler copies
 * the typed text into Input before closing.
 */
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

        /// <summary>
        /// Focus is requested on the text box, so typing goes there once the window shows.
        /// </summary>
        public InputWindow(string title, string prompt)
        {
            InitializeComponent();
            Title = title;
            GuiUtility.CreateLabelWithHyperLink(m_promptText, prompt);
            inputTextBox.Focus();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Input stays null unless OK is clicked.
            Input = inputTextBox.Text;
            // Setting DialogResult to true closes a window opened with ShowDialog and makes that
            // call return true.
            DialogResult = true;
        }
    }
}
