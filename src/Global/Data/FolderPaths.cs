namespace Global.Data
{
    /// <summary>
    /// Entries under the project's Times folder, named by their lower-case text.
    /// </summary>
    public enum FolderPaths
    {
        User,
        Project
    }
}
