namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// A value that is stored in the directory as a list of strings. Implementers also offer a
    /// constructor taking a string[], through which ATDirectoryClassMemberInfo builds them back.
    /// </summary>
    public interface IATStringArray
    {
        /// <summary>
        /// The stored strings of the value.
        /// </summary>
        string[] StringArrayStrings { get; }
    }
}
