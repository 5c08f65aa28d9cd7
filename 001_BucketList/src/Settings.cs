/*
 * Holds one shared settings object, created on first access to Instance by loading it through
 * DatabaseAccessLayer and written back by Save. It records the last selected list index, the last
 * edited goal and whether the details page was shown.
 */
using System.Windows;
using Bucket_List.DataAccess;
using Bucket_List.ViewModels;

namespace Bucket_List
{
	/// <summary>
	///  Класс настроек: необходим для сохраниения последней выбранной позиции в списке и редактируемого объекта.
	/// </summary>
	public class Settings
	{
		#region singleton

		private static Settings _instance;

		public static Settings Instance
		{
			get
			{
				// Loading happens only on first access; later reads return the same object.
				if (_instance == null)
					_instance = Load();
				return _instance;
			}
		}

		#endregion

		#region fields

		private GoalModel lastEditedObject;
		private bool isDetailsPageShown;
		/// <summary>
		/// -1 means that no list item is selected.
		/// </summary>
		private int _lastSelectedIndex = -1;

		#endregion

		#region properties

		public GoalModel LastEditedObject
		{
			get { return lastEditedObject; }
			set { lastEditedObject = value; }
		}

		public int LastSelectedIndex
		{
			get
			{
				return _lastSelectedIndex;
			}
			set
			{
				_lastSelectedIndex = value;
			}
		}

		public bool IsDetailsPageShown
		{
			get { return isDetailsPageShown; }
			set { isDetailsPageShown = value; }
		}
		
		#endregion

		#region methods

		/// <summary>
		/// Resets the details-page flag and the edited goal, but keeps LastSelectedIndex.
		/// </summary>
		public void Clear()
		{
			Settings.Instance.IsDetailsPageShown = false;
			LastEditedObject = null;
		}

		public void Save()
		{
			DatabaseAccessLayer.SaveSettings(this);
		}

		public static Settings Load()
		{
			return DatabaseAccessLayer.LoadSettings();
		}

		#endregion
	}
}
