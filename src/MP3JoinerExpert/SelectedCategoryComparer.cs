using System.Collections.Generic;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Orders the profile list by label.
    /// </summary>
    public class SelectedCategoryComparer : IComparer<SelectedCategoryProfile>
    {
        public int Compare(SelectedCategoryProfile x, SelectedCategoryProfile y)
        {
            return string.Compare(x.Label, y.Label, System.StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
