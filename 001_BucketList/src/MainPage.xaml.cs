using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Bucket_List.ViewModels;
using Microsoft.Phone.Tasks;
using System.Collections.Generic;

namespace Bucket_List
{
	/// <summary>
	///  Главная страница приложения.
	/// </summary>
	public partial class MainPage : PhoneApplicationPage
	{
		#region properties

		private DateTime _lastClick; // Необходимо для эмуляции двойного щелчка (DoubleTap).
		private bool _firstClickDone;
		private Point _clickPosition;	// Координаты первого щелчка.

		private bool _firstExecutionFlag = true;

		#endregion

		#region contructors

		public MainPage()
		{
			InitializeComponent();
		}

		#endregion

		#region overrides

		/// <summary>
		///  При переходе на главную страницу восстанавливаем выбранный элемент списка.
		/// </summary>
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			// Инициализируем DataContext только при первой загрузке страницы.
			if (_firstExecutionFlag)
			{
				if (Settings.Instance.IsDetailsPageShown)
				{
					var dictionary = Microsoft.Phone.Shell.PhoneApplicationService.Current.State;
					dictionary["CurrentObject"] = Settings.Instance.LastEditedObject;

					// Passing -1 opens the details page for the object just put into the page
					// state under "CurrentObject", so that an edit left unfinished is reopened.
					NavigationService.Navigate(new Uri("/DetailsPage.xaml?selectedItem=" + -1, UriKind.Relative));
				}

				// Инициализируем DataContext.
				if (DataContext == null) DataContext = App.ViewModel;

				// Clear runs after the stored edit was moved into page state; clearing first would
				// lose it.
				Settings.Instance.Clear();

				_firstExecutionFlag = false;
			}

			base.OnNavigatedTo(e);
			// The list can only restore a selection once DataContext is set, which is why this
			// comes after the first-load block. A value of -1 leaves nothing selected.
			MainListBox.SelectedIndex = Settings.Instance.LastSelectedIndex;
			if (Settings.Instance.LastSelectedIndex != -1)
			{
				MainListBox.ScrollIntoView(MainListBox.SelectedItem); 
			}

			MainPageZoomOutSB.Begin();
		}

		#endregion

		#region handlers for application bar

		private void BtnAppbarDeleteClick(object sender, EventArgs e)
		{
			MessageBoxResult result = MessageBox.Show("Are you sure you want to delete the selected item?",
														  "Confirmation",
														  MessageBoxButton.OKCancel);

			// Если пользователь подтвердил выбор, то удаляем элемент из базы и из списка.
			if (result == MessageBoxResult.OK)
			{
				// This relies on the delete button being enabled only while something is selected,
				// so SelectedIndex is not -1 here.
				GoalModel taskToDelete = App.ViewModel.Items[MainListBox.SelectedIndex];
				App.ViewModel.Items.Remove(taskToDelete);
				// Delete marks the goal and Save then writes the change to the store, so both
				// calls are needed.
				taskToDelete.Delete();
				taskToDelete.Save();
			}
		}

		/// <summary>
		///  По нажатию кнопки добавления переходим на страницу редактирования задачи.
		/// </summary>
		private void BtnAppbarAddClick(object sender, EventArgs e)
		{
			MainPageZoomInSB.Begin();
			// Index -1 asks the details page for a new goal, not for one from the list.
			NavigationService.Navigate(new Uri("/DetailsPage.xaml?selectedItem=" + -1, UriKind.Relative));
		}

		#endregion

		#region other handlers

		/// <summary> 
		///  При двойном нажатии переходим на страницу редактирования выбранного элемента.
		/// </summary>
		private void OnDoubleTap()
		{
			if (MainListBox.SelectedIndex == -1) return;

			// Анимация сужения страницы.
			MainPageZoomInSB.Begin();

			NavigationService.Navigate(new Uri("/DetailsPage.xaml?selectedItem=" + MainListBox.SelectedIndex, UriKind.Relative));
		}

		/// <summary>
		///  Метод, созданный для эмуляции двойного щелчка (DoubleTap).
		/// </summary>
		private void ContentContainer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			var panel = sender as UIElement;
			var time = DateTime.Now;

			// A click starts a new pair when more than 300 ms have passed since the first click or
			// when no first click is pending.
			if ((time - _lastClick).TotalMilliseconds > 300 || !_firstClickDone)
			{
				_clickPosition = e.GetPosition(panel);
				_firstClickDone = true;
				_lastClick = DateTime.Now;
			}
			else
			{
				Point doubleTapPosition = e.GetPosition(panel);

				// Both clicks must land within 4 pixels on each axis to count as a double tap.
				if (Math.Abs(_clickPosition.X - doubleTapPosition.X) < 4 && Math.Abs(_clickPosition.Y - doubleTapPosition.Y) < 4)
				{
					OnDoubleTap();
				}

				// Resetting the flag means a third quick click starts a new pair instead of firing
				// again.
				_firstClickDone = false;
			}
		}

		/// <summary>
		///  Для анимации поворота.
		/// </summary>
		private void PhoneApplicationPageOrientationChanged(object sender, OrientationChangedEventArgs e)
		{
			MainPageRotationSB.Begin();
		}

		/// <summary>
		///  Решаем проблему запоминания последнего выбранного элемента: запоминаем в настройках его индекс.
		/// </summary>
		private void MainListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Index 1 is the delete button, since the buttons are listed as add then delete.
			var btnDelete = (ApplicationBarIconButton)ApplicationBar.Buttons[1];
			if (MainListBox.SelectedIndex == -1)
				btnDelete.IsEnabled = false;
			else
				btnDelete.IsEnabled = true;

			Settings.Instance.LastSelectedIndex = MainListBox.SelectedIndex;
		}

		private void MnuAboutClick(object sender, EventArgs e)
		{
			MessageBox.Show("Get it done.");
		}

		#endregion
	}
}
