/*
 * Pairs a profile's Name with the Label that SelectedCategoryComparer sorts by.
 */
namespace MP3JoinerExpert
{
    public class SelectedCategoryProfile
    {
        public string Name = "";
        public string Label = "";
    }
}
