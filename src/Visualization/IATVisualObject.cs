namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// An object the console lists, with an ID and named attributes.
    /// </summary>
    public interface IATVisualObject
    {
        string ID { get; }

        /// <summary>
        /// The value of the attribute a_attributeName, or null.
        /// </summary>
        object GetAttribute(string a_attributeName);
    }
}
