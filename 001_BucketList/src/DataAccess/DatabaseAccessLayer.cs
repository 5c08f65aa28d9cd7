using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;
using Bucket_List.ViewModels;

namespace Bucket_List.DataAccess
{
    /// <summary>
    ///  Keeps the goals and the settings as XML files in the application's isolated storage.
    ///  The goals file holds one row per goal, keyed by its Id; the pages own the Goals collection,
    ///  so the row methods change only the store.
    /// </summary>
    public static class DatabaseAccessLayer
    {
        private const string GoalsFile = "Goals.xml";
        private const string SettingsFile = "Settings.xml";

        private static ObservableCollection<GoalModel> _goals;

        /// <summary>
        ///  The goals in the store, loaded on first use and shared from then on.
        /// </summary>
        public static ObservableCollection<GoalModel> Goals
        {
            get { return _goals ?? (_goals = LoadGoals()); }
        }

        public static void AddItem(GoalModel item)
        {
            AddItems(new[] { item });
        }

        public static void UpdateItem(GoalModel item)
        {
            UpdateItems(new[] { item });
        }

        public static void DeleteItem(GoalModel item)
        {
            DeleteItems(new[] { item });
        }

        public static void AddItems(IEnumerable<GoalModel> items)
        {
            XDocument document = Read(GoalsFile) ?? new XDocument(new XElement("Goals"));
            foreach (GoalModel item in items) document.Root.Add(WriteGoal("Goal", item));
            Write(GoalsFile, document);
        }

        public static void UpdateItems(IEnumerable<GoalModel> items)
        {
            ChangeRows(items, (row, item) => row.ReplaceWith(WriteGoal("Goal", item)));
        }

        public static void DeleteItems(IEnumerable<GoalModel> items)
        {
            ChangeRows(items, (row, item) => row.Remove());
        }

        public static void SaveSettings(Settings settings)
        {
            var root = new XElement("Settings",
                new XAttribute("LastSelectedIndex", settings.LastSelectedIndex),
                new XAttribute("IsDetailsPageShown", settings.IsDetailsPageShown));
            if (settings.LastEditedObject != null)
            {
                XElement edited = WriteGoal("LastEditedObject", settings.LastEditedObject);
                edited.Add(new XAttribute("IsNew", settings.LastEditedObject.IsNew));
                root.Add(edited);
            }
            Write(SettingsFile, new XDocument(root));
        }

        public static Settings LoadSettings()
        {
            var settings = new Settings();
            XDocument document = Read(SettingsFile);
            if (document == null) return settings;

            XElement root = document.Root;
            settings.LastSelectedIndex = (int)root.Attribute("LastSelectedIndex");
            settings.IsDetailsPageShown = (bool)root.Attribute("IsDetailsPageShown");
            XElement edited = root.Element("LastEditedObject");
            if (edited != null)
            {
                // The unfinished edit keeps its changes, and stays new when it was never saved.
                GoalModel goal = ReadGoal(edited);
                goal.IsNew = (bool)edited.Attribute("IsNew");
                settings.LastEditedObject = goal;
            }
            return settings;
        }

        internal static ObservableCollection<GoalModel> LoadGoals()
        {
            var goals = new ObservableCollection<GoalModel>();
            XDocument document = Read(GoalsFile);
            if (document == null) return goals;

            foreach (XElement row in document.Root.Elements("Goal"))
            {
                GoalModel goal = ReadGoal(row);
                goal.MarkOld();
                goals.Add(goal);
            }
            return goals;
        }

        internal static IsolatedStorageFile OpenStore()
        {
#if WINDOWS_PHONE
            return IsolatedStorageFile.GetUserStoreForApplication();
#else
            // The desktop store for an application needs a ClickOnce identity; the assembly's store does not.
            return IsolatedStorageFile.GetUserStoreForAssembly();
#endif
        }

        private static void ChangeRows(IEnumerable<GoalModel> items, Action<XElement, GoalModel> change)
        {
            XDocument document = Read(GoalsFile);
            if (document == null) return;

            foreach (GoalModel item in items)
            {
                XElement row = document.Root.Elements("Goal").FirstOrDefault(r => (string)r.Attribute("Id") == item.StringId);
                if (row != null) change(row, item);
            }
            Write(GoalsFile, document);
        }

        private static XElement WriteGoal(string name, GoalModel goal)
        {
            return new XElement(name,
                new XAttribute("Id", goal.StringId),
                new XAttribute("Goal", goal.Goal),
                new XAttribute("Priority", goal.PriorityInt),
                new XAttribute("Cost", goal.Cost),
                new XAttribute("Done", goal.Done));
        }

        private static GoalModel ReadGoal(XElement row)
        {
            return new GoalModel
            {
                StringId = (string)row.Attribute("Id"),
                Goal = (string)row.Attribute("Goal"),
                PriorityInt = (int)row.Attribute("Priority"),
                Cost = (decimal)row.Attribute("Cost"),
                Done = (bool)row.Attribute("Done")
            };
        }

        private static XDocument Read(string fileName)
        {
            using (IsolatedStorageFile store = OpenStore())
            {
                if (!store.FileExists(fileName)) return null;
                using (IsolatedStorageFileStream stream = store.OpenFile(fileName, FileMode.Open))
                {
                    return XDocument.Load(stream);
                }
            }
        }

        private static void Write(string fileName, XDocument document)
        {
            using (IsolatedStorageFile store = OpenStore())
            using (IsolatedStorageFileStream stream = store.CreateFile(fileName))
            {
                document.Save(stream);
            }
        }
    }
}
