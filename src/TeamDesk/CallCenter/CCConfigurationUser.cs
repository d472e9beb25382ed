/*
 * Holds one user's call center roles (supervisor, analyst, assignable agent) and creation time.
 * Validate requires a non-empty ID and at least one role. When no role is set, it builds a
 * readable error by asking the loader's user manager whether the ID is a config group, a branch or
 * a user, and falls back to a generic resource message if that lookup fails. ToString formats the
 * same fields for diagnostics.
 */
using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.User;
using System;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
    #region CCConfigurationUser
    [Serializable]
    public class CCConfigurationUser
    {
        private DateTime m_createdUTC;

        public Guid ID { get; private set; }

        /// <summary>
        /// If enabled, the user can configure queues.
        /// </summary>
        public bool HasSupervisorRole { get; set; }

        /// <summary>
        /// If enabled, the user has access to Superagent: Analysis
        /// </summary>
        public bool HasAnalystRole { get; set; }

        /// <summary>
        /// If enabled, the user can be assigned to queues.
        /// </summary>
        public bool CanBeAssignedAgentRole { get; set; }

        /// <summary>
        /// User object description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Creation time stamp.
        /// </summary>
        public DateTime CreatedUTC
        {
            get
            {
                return m_createdUTC;
            }
            set
            {
                // Same truncation as the other UTC setters: fractions of a second are dropped and
                // the kind is forced to Utc without conversion.
                m_createdUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Determines whether this object is a call center user.
        /// </summary>
        public bool IsCallCenterUser 
        {
            // An analyst-only user is not counted here, although Validate accepts that role alone.
            get { return HasSupervisorRole || CanBeAssignedAgentRole; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_userID">The call center user unique identifier.</param>
        public CCConfigurationUser(Guid a_userID)
        {
            ID = a_userID;
            HasSupervisorRole = false;
            HasAnalystRole = false;
            // Agent role is on by default, so a freshly built user passes Validate.
            CanBeAssignedAgentRole = true;
            CreatedUTC = DateTime.UtcNow;
        }

        #region Public Methods
        /// <summary>
        /// Starts from the generic missing-role text and only replaces it once the lookups succeed.
        /// The same manager object is cast to IATBranchManager and IATUserManager, and any
        /// exception, including a failed cast, leaves the generic text.
        /// </summary>
        private string GetValidationErrorMissingRole(ATGuid id)
        {
            string a_errorMessage = ResX.Ids_Err_MissingRole;
            try
            {
                object manager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameUserManager);
                if (manager != null)
                {
                    ATConfigGroup group = null;

                    try
                    {
                        // A failed group query is swallowed so the code can go on and treat the ID
                        // as a user.
                        group = ((IATBranchManager)manager).ConfigGroupQuery(id, aSupportBranchGuid: false, aIncludeFunctions: false, aUserCount: true);
                    }
                    catch
                    {
                        // do nothing
                    }

                    // With no group found, the ID is treated as a user; otherwise the group path
                    // is resolved.
                    if (group == null)
                    {
                        // The name is asked for without the account name. If no name is found,
                        // the message uses the ID instead.
                        string a_name = ((IATUserManager)manager).UserGetName(id, addAccountName: false);
                        if (string.IsNullOrEmpty(a_name))
                            a_errorMessage = ResX.Ids_Err_MissingRole_User(id);
                        else
                            a_errorMessage = ResX.Ids_Err_MissingRole_User(a_name);
                    } else
                    {
                        string path = ((IATBranchManager)manager).ConfigGroupGetPath(id);
                        // A group without ConfigGroupDefault gets the branch message, any other
                        // group the config group message.
                        if (group.ConfigGroupDefault == null)
                        {
                            a_errorMessage = ResX.Ids_Err_MissingRole_Branch(path);
                        } else
                        {
                            a_errorMessage = ResX.Ids_Err_MissingRole_ConfigGroup(path);
                        }                        
                    }
                        
                }
            } catch
            {
                // do nothing
            }            

            return a_errorMessage;
        }

        /// <summary>
        /// Throws ArgumentNullException for an empty ID; otherwise throws a plain Exception only
        /// when all three roles are false.
        /// </summary>
        public void Validate()
        {
            if (Guid.Empty.Equals(ID))
            {
                throw new ArgumentNullException(nameof(ID));
            }

            if ((!CanBeAssignedAgentRole && !HasSupervisorRole && !HasAnalystRole))
            {
                throw new Exception(GetValidationErrorMissingRole(new ATGuid(ID)));
            }
        }

        public override String ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                // The millisecond field always prints 000 because CreatedUTC is stored to whole
                // seconds.
                sb.AppendLine(string.Format("\tID:{0}\n\tHasSupervisorRole:{1}\n\tHasAnalystRole:{2}\n\tCanBeAssignedAgentRole={3}\n\tCreatedUTC={4:yyyy-MM-dd-HH-mm-ss-fff}",
                                            ID,
                                            HasSupervisorRole,
                                            HasAnalystRole,
                                            CanBeAssignedAgentRole,
                                            CreatedUTC));
               
                return sb.ToString();
            }
            catch (Exception excp)
            {
                return excp.Message;
            }
        }

        #endregion
    }
    #endregion
}
