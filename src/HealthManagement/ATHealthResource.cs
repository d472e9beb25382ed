using System;

namespace CALBEREL.Atlas.HealthManagement
{
    /// <summary>
    /// Describes a resource of the system
    /// </summary>
    public class ATHealthResource
    {
        /// <summary>
        /// Kind of resource
        /// </summary>
        public ATHealthResourceKind ResourceKind { get; private set; }
        /// <summary>
        /// Size in megabyte
        /// </summary>
        public long? SizeInMb { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Constructor. See member description for parameter details.
        /// </summary>
        public ATHealthResource(string name, ATHealthResourceKind resourceKind, long? sizeInMb = null)
        {
            // An empty name is rejected as well as null; the text is passed as the parameter name
            // argument, not as the message.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("Parameter 'name' wird benötigt. Er ist null oder leer.");
            }

            Name = name;
            ResourceKind = resourceKind;
            // Null means the size is unknown or does not apply to this kind of resource.
            SizeInMb = sizeInMb;
        }
    }
}
