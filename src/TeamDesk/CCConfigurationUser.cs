using System;
using System.Text;
namespace CALBEREL.Atlas.TeamDesk
{
    /// <summary>
    /// This holds a user's call-center roles. Validate requires at least one of agent, supervisor
    /// or analyst.
    /// </summary>
    [Serializable]
    public class CCConfigurationUser
    {
		private DateTime m_createdUTC;
		/// <summary>
		/// Gets the ID of the queue configuration user.
		/// </summary>
		public Guid ID { get; private set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue configuration user has supervisor right.
		/// </summary>
		public bool HasSupervisorRole { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue configuration user has analyst right.
		/// </summary>
		public bool HasAnalystRole { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue configuration user is agent or not.
		/// </summary>
		public bool CanBeAssignedAgentRole { get; set; }
		/// <summary>
		/// Gets or sets the description of the queue configuration user.
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// Gets or sets the created date (UTC) of the queue configuration user.
		/// </summary>
		public DateTime CreatedUTC
		{
			get { return m_createdUTC; }
			// As with sounds, this truncates to whole seconds and relabels as UTC without
			// converting.
			set { this.m_createdUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
		}
        /// <summary>
        /// The analyst role alone does not make someone a call-center user.
        /// </summary>
        public bool IsCallCenterUser
        {
            get { return this.HasSupervisorRole || this.CanBeAssignedAgentRole; }
        }
        /// <summary>
		/// Create a new instance of the <see cref="CCConfigurationUser"/> class for the give parameters.
		/// </summary>
		/// <param name="a_userID">The user id of the queue configuration user.</param>
        public CCConfigurationUser(Guid a_userID)
        {
			this.ID = a_userID;
			this.HasSupervisorRole = false;
			this.HasAnalystRole = false;
			this.CanBeAssignedAgentRole = true;
			this.CreatedUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// This builds the most specific missing-role message it can. If the lookups fail, it falls
        /// back to the general text, and all errors are swallowed so that building the message
        /// never throws.
        /// </summary>
        private string GetValidationErrorMissingRole(ATGuid id)
        {
            string res = ResX.Ids_Err_MissingRole;
            try
            {
                object obj = CALBEREL.Atlas.Loader.ATLoaderServices.GetObject(CALBEREL.Atlas.Loader.ATLoaderServices.ModuleIdAtlas, CALBEREL.Atlas.Loader.ATLoaderServices.ObjectNameUserManager);
                if (obj != null)
                {
                    CALBEREL.Atlas.Container.ATConfigGroup contextUserRealm = null;
                    try
                    {
                        contextUserRealm = (obj as CALBEREL.Atlas.User.IATBranchManager).ConfigGroupQuery(id, false, false, true);
                    }
                    catch { }
                    // With no config group found, the ID is treated as a user and named, or the
                    // raw ID is used if there is no name.
                    if (contextUserRealm == null)
                    {
                        string name = (obj as CALBEREL.Atlas.User.IATUserManager).UserGetName(id, false, false);
                        if (string.IsNullOrEmpty(name))
                            res = ResX.Ids_Err_MissingRole_User(id);
                        else
                            res = ResX.Ids_Err_MissingRole_User(name);
                    }
                    else
                    {
                        string br = (obj as CALBEREL.Atlas.User.IATBranchManager).ConfigGroupGetPath(id);
                        // A group without a default config is reported as a branch, otherwise as a
                        // config group.
                        if (contextUserRealm.ConfigGroupDefault == null)
                            res = ResX.Ids_Err_MissingRole_Branch(br);
                        else
                            res = ResX.Ids_Err_MissingRole_ConfigGroup(br);
                    }
                }
            }
            catch { }
            return res;
        }

		/// <summary>
		/// Validates the queue configuration user.
		/// </summary>
		public void Validate()
		{
			{
				Guid emptyId = System.Guid.Empty;
				if (emptyId.Equals(this.ID))
				{
					throw new ArgumentNullException("ID");
				}
			}

            // All three roles false means the user has no purpose, so the user is rejected with a
            // readable message.
            if (!this.CanBeAssignedAgentRole && !this.HasSupervisorRole && !this.HasAnalystRole)
			{
                throw new Exception(GetValidationErrorMissingRole(new ATGuid(ID)));
			}
		}
        /// <summary>
        /// Returns the compiled configuraiton as text
        /// </summary>
        public override string ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(String.Format("\tID:{0}\n\tHasSupervisorRole:{1}\n\tHasAnalystRole:{2}\n\tCanBeAssignedAgentRole={3}\n\tCreatedUTC={4:yyyy-MM-dd-HH-mm-ss-fff}",
                                 ID,
                                 HasSupervisorRole,
                                 HasAnalystRole,
                                 CanBeAssignedAgentRole,
                                 CreatedUTC));
                                  
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
