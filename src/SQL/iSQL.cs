namespace IxreZa.SQL
{
    /// <summary>
    /// The window that hosts the filter entries. UserControlOption calls it after an entry is removed.
    /// </summary>
    public interface iSQL
    {
        /// <summary>
        /// Shows the list of this option again from the settings.
        /// </summary>
        void UpdateOption(GenerateSQL.Option option);
    }
}
