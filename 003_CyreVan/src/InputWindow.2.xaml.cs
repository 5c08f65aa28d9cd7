using System.Windows;

namespace CyreVan
{
	public partial class InputWindow : Window
	{
        /// <summary>
        /// Focus is requested on the text box, so typing goes there once the window shows.
        /// </summary>
        public InputWindow(string title, string prompt)
		{
			InitializeComponent();
			Title = title;
			PromptText.Text = prompt;
			InputBox.Focus();
		}

		public string Input { get; private set; }

		void OnOkClick(object sender, RoutedEventArgs e)
		{
			// Input stays null unless OK is clicked.
			Input = InputBox.Text;
			DialogResult = true;
		}
    }
}
