/*
 * Wraps a SaveAction in EventArgs so handlers can tell which kind of save happened, and declares
 * the SaveAction and GoalPriority enums.
 */
using System;

namespace Bucket_List.ViewModels
{
    public class SavedEventArgs : EventArgs
    {
        private SaveAction action;

        public SavedEventArgs(SaveAction action)
        {
            Action = action;
        }

        public SaveAction Action
        {
            get { return action; }
            set { action = value; }
        }
    }

    /// <summary>
    /// None is the first member, so it is the default value of any unassigned SaveAction.
    /// </summary>
    public enum SaveAction
    {
        None,
        Insert,
        Update,
        Delete
    }

    public enum GoalPriority
    {
        Low,
        Medium,
        High
    }
}
