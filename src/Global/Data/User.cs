using Models.Subjects;

namespace Global.Data
{
    public static class User
    {
        /// <summary>
        /// The selected group and subject; null until one is selected.
        /// </summary>
        public static class Selections
        {
            public static x_group Group { get; set; }
            public static x_subject Subject { get; set; }
        }
    }
}
