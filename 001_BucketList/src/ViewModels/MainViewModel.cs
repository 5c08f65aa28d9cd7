/*
 * Holds the goal list for the main view and keeps TotalCost equal to the summed Cost of the goals
 * not yet done. In the designer it fills the list with sample goals. Otherwise it uses
 * DatabaseAccessLayer.Goals and subscribes to each goal's PropertyChanged. The collection handler
 * attaches or detaches that subscription as goals are added or removed, then recomputes the total.
 * SortList refills the same collection and sets _isSortingFlag so the handler ignores the events
 * that the refill raises.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Bucket_List.DataAccess;

namespace Bucket_List.ViewModels {
    public class MainViewModel : INotifyPropertyChanged
    {
        public const string ItemsPropertyName = "Goals";
        /// <summary>
        /// This is true only while SortList is refilling Items.
        /// </summary>
        private bool _isSortingFlag;
        private decimal _totalCost;

        public MainViewModel()
        {
            if (DesignerProperties.IsInDesignTool)
            {
                ObservableCollection<GoalModel> data = new ObservableCollection<GoalModel>();

                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal one",
                        Priority = GoalPriority.Medium,
                        Cost = 300,
                        Done = false
                    }
                );
                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal two",
                        Priority = GoalPriority.Medium,
                        Cost = 200,
                        Done = false
                    }
                );
                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal three",
                        Priority = GoalPriority.Medium,
                        Cost = 150,
                        Done = true
                    }
                );
                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal four",
                        Priority = GoalPriority.High,
                        Cost = 250,
                        Done = true
                    }
                );
                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal five",
                        Priority = GoalPriority.Medium,
                        Cost = 10,
                        Done = false
                    }
                );
                data.Add(
                    new GoalModel
                    {
                        Goal = "Goal six",
                        Priority = GoalPriority.Medium,
                        Cost = 100,
                        Done = true
                    }
                );

                // With this sample data TotalCost becomes 300 + 200 + 10 = 510, because goals
                // three, four and six are done. These sample items get no PropertyChanged
                // subscription.
                Items = data;
            }
            else
            {
                // The collection from Goals is used directly, not copied, so later changes to it
                // reach OnItemsCollectionChanged.
                Items = DatabaseAccessLayer.Goals;

                foreach (GoalModel item in Items)
                {
                    item.PropertyChanged += OnItemPropertyChanged;
                }
            }

            // The handler is attached after the existing goals are subscribed, and before
            // SortList, whose events the flag then skips.
            Items.CollectionChanged += OnItemsCollectionChanged;
            RefreshTotalCost();
            SortList();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            GoalModel model = (GoalModel)sender;
            // Edits to other properties, such as Goal, leave TotalCost as it was.
            if (model.ChangedProperties.Contains("Cost") || model.ChangedProperties.Contains("Done")) RefreshTotalCost();
        }

        private void OnItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Without this check, every Add during a sort would attach another handler to a goal
            // that already has one.
            if (_isSortingFlag) return;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // Only the first entry of NewItems or OldItems is handled. A single Add,
                    // Insert or Remove on ObservableCollection reports exactly one item.
                    GoalModel addedItem = (GoalModel)e.NewItems[0];
                    addedItem.PropertyChanged += OnItemPropertyChanged;
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    GoalModel removedItem = (GoalModel)e.OldItems[0];
                    removedItem.PropertyChanged -= OnItemPropertyChanged;
                    break;
                // Reset, Replace and Move change no subscriptions and do not recompute the total.
                default:
                    return;
            }
            RefreshTotalCost();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<GoalModel> Items { get; private set; }

        public void SortList()
        {
            _isSortingFlag = true;
            // Goals with a larger GoalPriority value come first, and ties are sorted by text. With
            // the sample data the Medium goals run five, one, six, three, two.
            List<GoalModel> sorted = Items.OrderByDescending(item => item.Priority).ThenBy(item => item.Goal).ToList();
            // The same collection instance is cleared and refilled, so bindings and the reference
            // held by DatabaseAccessLayer stay valid.
            Items.Clear();
            foreach (GoalModel item in sorted)
            {
                Items.Add(item);
            }
            _isSortingFlag = false;
        }

        public decimal TotalCost
        {
            get { return _totalCost; }
            private set
            {
                // Listeners are told only when the total really changes.
                if (value != _totalCost)
                {
                    _totalCost = value;
                    OnPropertyChanged("TotalCost");
                }
            }
        }

        public void RefreshTotalCost()
        {
            // Done goals are left out of the sum, and an empty list gives 0.
            TotalCost = (Items.Where(i => !i.Done).Sum(i => i.Cost));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised when there are no subscribers.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
