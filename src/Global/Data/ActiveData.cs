using System.IO;
using Models.Subjects;

namespace Global.Data
{
    public static class ActiveData
    {
        /// <summary>
        /// Groups and subjects of the selected project; empty before one is selected.
        /// </summary>
        public static x_subjects Tasks { get; private set; } = new x_subjects(true);

        private static string FilePath
        {
            get { return Path.Combine(ActiveDirectory.ProjectPath, "subjects.xml"); }
        }

        /// <summary>
        /// A project without subjects.xml starts empty.
        /// </summary>
        public static void Load()
        {
            Tasks = new x_subjects(FilePath);
        }

        public static void Save()
        {
            Tasks.Save(FilePath);
        }
    }
}
