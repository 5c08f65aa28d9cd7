/*
 * Represents one bucket-list goal: its text, priority, cost and done flag, identified by a Guid.
 * Each setter acts only on a real change and then passes the property name to MarkChanged. The
 * Data* overrides and the static batch methods send the goal or goals to DatabaseAccessLayer.
 * Equality uses only Id, and ordering uses only Priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bucket_List.DataAccess;

namespace Bucket_List.ViewModels
{
    public class GoalModel : BaseViewModel<GoalModel, Guid>, IComparable<GoalModel>
    {
        private string _goal = string.Empty;
        private GoalPriority _priority = GoalPriority.Medium;
        private decimal _cost;
        private bool _done;

        public GoalModel()
        {
            // Each new instance gets a fresh Guid, so two separately built goals are never equal
            // unless StringId later overwrites one Id.
            Id = Guid.NewGuid();
        }

        public string StringId
        {
            get { return Id.ToString(); }
            // new Guid throws on a string that is not in a Guid format, so this setter expects the
            // text the getter produced.
            set { Id = new Guid(value); }
        }

        public string Goal
        {
            get { return _goal; }
            set
            {
                // Skipping equal values keeps an unchanged property from being passed to
                // MarkChanged.
                if (value != _goal)
                {
                    _goal = value;
                    MarkChanged("Goal");
                }
            }
        }

        public int PriorityInt
        {
            get { return (int)Priority; }
            // The cast does not check that the int is a defined GoalPriority, so any number is
            // stored as given.
            set { Priority = (GoalPriority)value; }
        }
        public GoalPriority Priority
        {
            get { return _priority; }
            set
            {
                if (value != _priority)
                {
                    _priority = value;
                    MarkChanged("Priority");
                }
            }
        }

        public decimal Cost
        {
            get { return _cost; }
            set
            {
                if (value != _cost)
                {
                    _cost = value;
                    MarkChanged("Cost");
                }
            }
        }

        public bool Done
        {
            get { return _done; }
            set
            {
                if (value != _done)
                {
                    _done = value;
                    MarkChanged("Done");
                }
            }
        }

        public override string ToString()
        {
            return Goal;
        }

        public override bool Equals(object obj)
        {
            // Only Id is compared, so a Clone of this goal is equal to it even after its other
            // fields are edited.
            return obj is GoalModel ? (obj as GoalModel).Id.Equals(Id) : false;
        }

        public bool Equals(GoalModel obj)
        {
            return obj != null && Id.Equals(obj.Id);
        }

        public int CompareTo(GoalModel other)
        {
            // Goals with the same Priority compare as 0 whatever their text or cost.
            return Priority.CompareTo(other.Priority);
        }

        public GoalModel Clone()
        {
            // This is a shallow copy, and it keeps the same Id.
            return (GoalModel)MemberwiseClone();
        }

        protected override void ValidateRules()
        {
            // The condition passed to AddRule is true when Goal is null or empty.
            AddRule("Goal", "Goal is required.", String.IsNullOrEmpty(Goal));
        }

        protected override GoalModel DataSelect(Guid id)
        {
            // This returns null when no stored goal has the given id.
            return DatabaseAccessLayer.Goals.FirstOrDefault(i => i.Id.Equals(id));
        }

        protected override void DataUpdate()
        {
            DatabaseAccessLayer.UpdateItem(this);
        }

        protected override void DataInsert()
        {
            DatabaseAccessLayer.AddItem(this);
        }

        protected override void DataDelete()
        {
            DatabaseAccessLayer.DeleteItem(this);
        }

        public static void Save(IEnumerable<GoalModel> items)
        {
            DatabaseAccessLayer.AddItems(items);
        }

        public static void Delete(IEnumerable<GoalModel> items)
        {
            DatabaseAccessLayer.DeleteItems(items);
        }

        public static void Update(IEnumerable<GoalModel> items)
        {
            DatabaseAccessLayer.UpdateItems(items);
        }
    }
}
