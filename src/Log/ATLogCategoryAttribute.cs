using System;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Attribut, um Logkategorien in den Quellcode von Assemblies einzubinden.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ATLogCategoryAttribute : Attribute
    {
        /// <summary>
        /// Name der Category.
        /// </summary>
        private string m_categoryName;
        /// <summary>
        /// Anzuzeigender Name des LogHanlder in der GUI.
        /// </summary>
        private string m_logmoduleName;
        /// <summary>
        /// LogHandlerBeschreibung
        /// </summary>
        private string m_logModuleDescription;
        /// <summary>
        /// Beschreibung
        /// </summary>
        private string m_description;
        /// <summary>
        /// Klasse des LogHandlers (z.B. ATLogAttributeDebug)
        /// </summary>
        private string m_defaultLogHandler;
        /// <summary>
        /// Default Parameter des LogHandlers
        /// </summary>
        private string[] m_defaultParameters;
        private string[] m_defaultParameterValues;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="a_name"></param>
        public ATLogCategoryAttribute(string a_name)
        {
            // Null leaves the name unset rather than throwing; only an empty string is rejected.
            CategoryName = a_name;
            ProductMembership = ATProductCALBEREL.None;
            ServerFunctionsMembership = ATServerFunctions.None;
            m_description = "";
            m_logModuleDescription = "";
            m_defaultParameters = null;
            m_defaultParameterValues = null;
            m_logmoduleName = "";
        }

        /// <summary>
        /// Name der Category.
        /// </summary>
        public string CategoryName
        {
            get { return m_categoryName; }
            set
            {
                if (value != null)
                {
                    if (value.Length > 0)
                        m_categoryName = value;
                    else
                        throw new ATLogExceptionWrongAttributeParameters(ResX.Ids_ATLogExceptionWrongAttributeParametersObj);
                }
            }
        }

        /// <summary>
        /// Anzuzeigender Name des Loghandlers in der GUI.
        /// </summary>
        public string LogModule
        {
            get { return m_logmoduleName; }
            set
            {
                if (value != null)
                    m_logmoduleName = value;
            }
        }

        /// <summary>
        /// Anzuzeigender LogModuleDescription des Loghandlers in der GUI.
        /// </summary>
        public string LogModuleDescription
        {
            get { return m_logModuleDescription; }
            set
            {
                if (value != null)
                    m_logModuleDescription = value;
            }
        }

        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set
            {
                // The value is looked up as a resource id and the resolved text is stored;
                // DescriptionValue stores it verbatim.
                if (value != null)
                    m_description = Resource.ATResourceServices.GetString(value, false);
            }
        }

        /// <summary>
        /// DescriptionValue
        /// </summary>
        public string DescriptionValue
        {
            get { return m_description; }
            set
            {
                if (value != null)
                    m_description = value;
            }
        }

        /// <summary>
        /// Klasse des LogHandlers (z.B. ATLogAttributeDebug)
        /// </summary>
        public string DefaultLogHandler
        {
            get { return m_defaultLogHandler; }
            set
            {
                if (value != null)
                {
                    try
                    {
                        // Setting this property creates a handler instance, which reads the
                        // directory lookup through the factory.
                        ATLogEventHandler logHandler = ATLogEventHandlerFactory.CreateHandler(System.String.Empty, System.String.Empty, (System.String)value);

                        // The class name is only kept if a handler could be built; an unknown
                        // class throws and leaves the old value.
                        if (logHandler != null)
                            m_defaultLogHandler = value;
                    }
                    catch (ATExceptionLogHandlerNotFound ex)
                    {
                        // Rethrowing with throw ex resets the stack trace to this setter.
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Default Parameter des LogHandlers
        /// </summary>
        public string[] DefaultParameters
        {
            // Paired with DefaultParameterValues by position; the shown code does not check that
            // the two arrays match in length.
            get { return m_defaultParameters; }
            set { m_defaultParameters = value; }
        }

        /// <summary>
        /// DefaultParameterValues
        /// </summary>
        public string[] DefaultParameterValues
        {
            get { return m_defaultParameterValues; }
            set { m_defaultParameterValues = value; }
        }

        public ATProductCALBEREL ProductMembership { get; set; }
        public ATServerFunctions ServerFunctionsMembership { get; set; }
    }
}
