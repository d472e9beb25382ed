namespace CALBEREL.Atlas.HealthManagement
{
    /// <summary>
    /// A warning the health manager found about a resource of the system.
    /// </summary>
    public class ATHealthWarning
    {
        /// <summary>
        /// Constructor. See member description for parameter details.
        /// </summary>
        public ATHealthWarning(ATHealthResource resource, string message)
        {
            Resource = resource;
            Message = message;
        }

        /// <summary>
        /// The resource the warning is about.
        /// </summary>
        public ATHealthResource Resource { get; private set; }

        /// <summary>
        /// Text of the warning.
        /// </summary>
        public string Message { get; private set; }
    }
}
