using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Bucket_List.ViewModels;

namespace Bucket_List
{
	/// <summary>
	///  Page for editing one goal: a new one, one from the list, or an edit left unfinished.
	/// </summary>
	public partial class DetailsPage : PhoneApplicationPage
	{
		#region properties

		private GoalModel _goal;

		#endregion

		#region constructors

		public DetailsPage()
		{
			InitializeComponent();
		}

		#endregion

		#region overrides

		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// A page that comes back from the background keeps its goal and what was typed.
			if (_goal == null)
			{
				_goal = FindGoal(int.Parse(NavigationContext.QueryString["selectedItem"]));
				ShowGoal();
			}

			// While the page is open the settings hold the edit, so that App can keep it when the
			// application is left and the main page can reopen it on the next start.
			Settings.Instance.IsDetailsPageShown = true;
			Settings.Instance.LastEditedObject = _goal;
		}

		/// <summary>
		///  Going back ends the edit; leaving the application keeps it, with the values typed so far.
		/// </summary>
		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			if (e.NavigationMode == NavigationMode.Back)
				Settings.Instance.Clear();
			else
				ReadControls();

			base.OnNavigatedFrom(e);
		}

		#endregion

		#region methods

		private GoalModel FindGoal(int selectedItem)
		{
			// Set only when the application comes back after being tombstoned with this page open:
			// the main page clears the settings before any other opening of this page.
			if (Settings.Instance.IsDetailsPageShown && Settings.Instance.LastEditedObject != null)
				return Settings.Instance.LastEditedObject;

			// A goal from the list is edited as a copy, so that going back leaves the list as it was.
			if (selectedItem >= 0)
				return App.ViewModel.Items[selectedItem].Clone();

			// -1 reopens the edit the main page put into the page state, or else starts a new goal.
			// The entry is removed after use, or a later add would reopen it.
			var state = PhoneApplicationService.Current.State;
			object current;
			if (state.TryGetValue("CurrentObject", out current))
			{
				state.Remove("CurrentObject");
				if (current is GoalModel)
					return (GoalModel)current;
			}
			return new GoalModel();
		}

		private void ShowGoal()
		{
			txtGoal.Text = _goal.Goal;
			lstPriority.SelectedIndex = _goal.PriorityInt;
			txtCost.Text = _goal.Cost.ToString();
			chkDone.IsChecked = _goal.Done;
		}

		/// <summary>
		///  Copies the controls into the goal; false when the cost is not a number (it is then left as it was).
		/// </summary>
		private bool ReadControls()
		{
			_goal.Goal = txtGoal.Text;
			_goal.PriorityInt = lstPriority.SelectedIndex;
			_goal.Done = chkDone.IsChecked == true;

			decimal cost;
			if (!decimal.TryParse(txtCost.Text, out cost))
				return false;
			_goal.Cost = cost;
			return true;
		}

		#endregion

		#region handlers

		private void BtnSaveClick(object sender, RoutedEventArgs e)
		{
			if (!ReadControls())
			{
				MessageBox.Show("Cost must be a number.");
				return;
			}
			if (!_goal.IsValid)
			{
				MessageBox.Show(_goal.ValidationMessage);
				return;
			}

			// Inserts a new goal and updates one from the list.
			_goal.Save();

			// The saved goal takes the place of the goal it was copied from (goals are equal by Id);
			// a new goal is added. The list is sorted only when the view model is created, so sort here.
			var items = App.ViewModel.Items;
			int index = items.IndexOf(_goal);
			if (index >= 0)
				items.RemoveAt(index);
			items.Add(_goal);
			App.ViewModel.SortList();
			Settings.Instance.LastSelectedIndex = items.IndexOf(_goal);

			NavigationService.GoBack();
		}

		#endregion
	}
}
