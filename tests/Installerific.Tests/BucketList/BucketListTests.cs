/*
 * Drives the Bucket List goal store, its main view model and its saved settings end to end. Each
 * test starts and ends with Clean, which empties the isolated store and the static goal list, so
 * no goals carry over between tests. SaveFromDetailsPage stands in for the details page: it saves
 * a goal and puts it back into the view model's sorted list. The tests then read the store back
 * through DatabaseAccessLayer.LoadGoals to check what was really written. Settings.Instance is
 * shared static state that the store cleanup cannot reset, so the settings test restores it
 * itself.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using Bucket_List;
using Bucket_List.DataAccess;
using Bucket_List.ViewModels;
using Xunit;

namespace Installerific.Tests.BucketList
{
    /// <summary>
    ///  One class, so the tests never share the store or the goal list at the same time.
    /// </summary>
    public class BucketListTests : IDisposable
    {
        public BucketListTests()
        {
            Clean();
        }

        public void Dispose()
        {
            Clean();
        }

        /// <summary>
        /// Deletes every file in the store rather than chosen names, so anything a test or the app
        /// wrote is gone. Goals is static, so it is cleared as well, or goals from one test would
        /// remain for the next.
        /// </summary>
        private static void Clean()
        {
            using (IsolatedStorageFile store = DatabaseAccessLayer.OpenStore())
            {
                foreach (string file in store.GetFileNames("*")) store.DeleteFile(file);
            }
            DatabaseAccessLayer.Goals.Clear();
        }

        /// <summary>
        ///  What the details page does on save.
        /// </summary>
        private static void SaveFromDetailsPage(MainViewModel viewModel, GoalModel goal)
        {
            goal.Save();
            // The goal is removed before it is added back, so a goal already in the list is not
            // listed twice. IndexOf finds only an entry that the list's equality matches, and
            // SortList then restores the order the list is shown in.
            int index = viewModel.Items.IndexOf(goal);
            if (index >= 0) viewModel.Items.RemoveAt(index);
            viewModel.Items.Add(goal);
            viewModel.SortList();
        }

        [Fact]
        public void GoalsAddedEditedAndDeletedAreLoadedAgainFromTheStore()
        {
            var viewModel = new MainViewModel();
            SaveFromDetailsPage(viewModel, new GoalModel { Goal = "Climb", Priority = GoalPriority.Low, Cost = 100 });
            SaveFromDetailsPage(viewModel, new GoalModel { Goal = "Dive", Priority = GoalPriority.High, Cost = 50 });
            SaveFromDetailsPage(viewModel, new GoalModel { Goal = "Bake", Priority = GoalPriority.Low, Cost = 5 });
            // High priority sorts first, so Dive (High) leads, followed by the two Low goals with
            // Bake before Climb.
            Assert.Equal(new[] { "Dive", "Bake", "Climb" }, viewModel.Items.Select(g => g.Goal));

            // A clone of Climb, edited and saved, must replace the stored Climb rather than add a
            // row; the two loaded goals below confirm this.
            GoalModel edited = viewModel.Items[2].Clone();
            edited.Cost = 300;
            SaveFromDetailsPage(viewModel, edited);

            GoalModel deleted = viewModel.Items[0];
            viewModel.Items.Remove(deleted);
            // Dive, first in the list, is taken out of the view model and removed from the store
            // by Delete followed by Save, so the load below no longer contains it.
            deleted.Delete();
            deleted.Save();

            var loaded = DatabaseAccessLayer.LoadGoals().OrderBy(g => g.Goal).ToList();
            Assert.Equal(new[] { "Bake", "Climb" }, loaded.Select(g => g.Goal));
            // Ordered by name, loaded[1] is Climb, with the edited cost and its original priority.
            Assert.Equal(300, loaded[1].Cost);
            Assert.Equal(GoalPriority.Low, loaded[1].Priority);

            // Loaded goals are saved ones: a change updates their row instead of adding one.
            loaded[1].Done = true;
            loaded[1].Save();
            Assert.Equal(new[] { false, true }, DatabaseAccessLayer.LoadGoals().OrderBy(g => g.Goal).Select(g => g.Done));
        }

        [Fact]
        public void TotalCostCountsUnfinishedGoalsAndFollowsTheirChanges()
        {
            var viewModel = new MainViewModel();
            var trip = new GoalModel { Goal = "Trip", Cost = 100 };
            SaveFromDetailsPage(viewModel, trip);
            SaveFromDetailsPage(viewModel, new GoalModel { Goal = "Boat", Cost = 40 });
            SaveFromDetailsPage(viewModel, new GoalModel { Goal = "Book", Cost = 7, Done = true });
            // Trip's 100 plus Boat's 40 give 140; Book's 7 is left out because it is done.
            Assert.Equal(140, viewModel.TotalCost);

            trip.Done = true;
            // Marking trip done lowers the total without any call to the view model, so TotalCost
            // follows changes made on the goals themselves.
            Assert.Equal(40, viewModel.TotalCost);

            viewModel.Items.Remove(viewModel.Items.Single(g => g.Goal == "Boat"));
            // Removing Boat, the last unfinished goal, leaves 0.
            Assert.Equal(0, viewModel.TotalCost);
        }

        [Fact]
        public void GoalWithoutTextIsRefused()
        {
            var goal = new GoalModel { Cost = 10 };
            var error = Assert.Throws<InvalidOperationException>(() => goal.Save());
            Assert.Equal("Goal is required.", error.Message);
            // The refused save wrote nothing to the store.
            Assert.Empty(DatabaseAccessLayer.LoadGoals());

            // Once text is set, the same instance becomes valid and saves as one row.
            goal.Goal = "Run";
            Assert.True(goal.IsValid);
            goal.Save();
            Assert.Single(DatabaseAccessLayer.LoadGoals());
        }

        [Fact]
        public void SettingsKeepTheUnfinishedEditAcrossARestart()
        {
            // With the store emptied by Clean, loading settings gives the default index of -1.
            Assert.Equal(-1, Settings.Load().LastSelectedIndex);

            var listed = new GoalModel { Goal = "Swim", Cost = 3 };
            listed.Save();
            // The settings keep a clone, edited on top of an already saved goal, just as an
            // unfinished edit on the details page would be kept.
            GoalModel edit = listed.Clone();
            edit.Cost = 8;
            Settings.Instance.LastSelectedIndex = 2;
            Settings.Instance.IsDetailsPageShown = true;
            Settings.Instance.LastEditedObject = edit;
            Settings.Instance.Save();

            Settings loaded = Settings.Load();
            Assert.Equal(2, loaded.LastSelectedIndex);
            Assert.True(loaded.IsDetailsPageShown);
            // Saving the reloaded edit updates the original row: one goal, with the same Id and
            // cost 8.
            loaded.LastEditedObject.Save();
            GoalModel stored = DatabaseAccessLayer.LoadGoals().Single();
            Assert.Equal(listed.Id, stored.Id);
            Assert.Equal(8, stored.Cost);

            // An unsaved new goal kept in the settings adds a second row when it is saved after a
            // reload.
            Settings.Instance.LastEditedObject = new GoalModel { Goal = "Fly" };
            Settings.Instance.Save();
            Settings.Load().LastEditedObject.Save();
            Assert.Equal(2, DatabaseAccessLayer.LoadGoals().Count);

            // Settings.Instance outlives the store cleanup, so it is reset here so that the next
            // test starts from the defaults.
            Settings.Instance.Clear();
            Settings.Instance.LastSelectedIndex = -1;
        }
    }
}
