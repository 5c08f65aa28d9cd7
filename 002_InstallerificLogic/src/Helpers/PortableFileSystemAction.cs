/*
 * Copies a project's file system action into a portable form: the category as text, plus the
 * source and destination paths. It also carries a regex replace helper that runs only for a
 * matching key pair.
 */
using Installerific.Logic;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using System.Text.RegularExpressions;

namespace Installerific.Logic.Helpers
{
    internal sealed class PortableFileSystemAction
    {
        private string _source;

        private string _destination;

        private SearchReplaceProject.TextHolder _category = new SearchReplaceProject.TextHolder();

        public PortableFileSystemAction(FileSystemAction action)
        {
            // The category is turned into text through ProjectLogic.ConvertToString before it is
            // stored in the holder.
            Category = ProjectLogic.ConvertToString<object>(action.Category, 'Ĥ', 279);
            Source = action.Source;
            Destination = action.Destination;
        }

        public string Category
        {
            get => _category.Text;
            set => _category.Text = value;
        }

        public string Source
        {
            get => _source;
            set => _source = value;
        }

        public string Destination
        {
            get => _destination;
            set => _destination = value;
        }

        internal static string RegexReplace<TInput, TRegex, TReplacement>(TRegex regex, TInput input, TReplacement replacement, short key, int check) where TInput : class where TRegex : Regex where TReplacement : class
        {
            // Replaces every match of regex in input when check XOR key minus 30 is zero;
            // otherwise it returns null and leaves input untouched.
            if ((check ^ key) - 30 != 0)
            {
                return null;
            }

            return regex.Replace((string)(object)input, (string)(object)replacement);
        }
    }
}
