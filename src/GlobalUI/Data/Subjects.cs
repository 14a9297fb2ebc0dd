using System;

namespace GlobalUI.Data
{
    /// <summary>
    /// Tells the pages that User.Selections changed.
    /// </summary>
    public static class Subjects
    {
        public static event Action Change;

        public static void OnChange()
        {
            Change?.Invoke();
        }
    }
}
