/*
 * Defines the data carriers of the user area: event arguments for template changes and deleted
 * users, a serializable directory group snapshot, group membership deltas, templates, team-role
 * data, a system ID list restorable from a binary string, and administrator records. ATGroupSerial
 * can be created only through its CreateInstance factories, from an IGroupSerialInit source or
 * from a parent and object GUID pair. ATAdministrator copies its fields into and out of an
 * ATUserSerial, dropping the password on the way back. Constructors and setters handle null
 * differently from class to class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using CALBEREL.Atlas;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Serialisation;
using System.Collections;


namespace CALBEREL.Atlas.User
{
    /// <summary>
    /// Both constructors reject a null function name but accept any branch, template GUID and
    /// changed-values list, including a null list.
    /// </summary>
    public class ATOnTemplateChangedEventArgs : EventArgs
    {
        public ATOnTemplateChangedEventArgs(ATGuid a_branch, ATGuid a_configGroup, ATGuid a_templateGuid, string a_function, List<Tuple<string, string, string>> a_changedValues)
        {
            if (a_function == null)
            {
                throw new ArgumentNullException(nameof(a_function));
            }
            Branch = a_branch;
            // A single config group is wrapped in a one-element list so that consumers always read
            // ConfigGroups the same way.
            ConfigGroups = new List<ATGuid>() { a_configGroup };
            TemplateGuid = a_templateGuid;
            Function = a_function;
            ChangedValues = a_changedValues;
        }

        public ATOnTemplateChangedEventArgs(ATGuid a_branch, IEnumerable<ATGuid> a_configGroups, ATGuid a_templateGuid, string a_function, List<Tuple<string, string, string>> a_changedValues)
        {
            if (a_configGroups == null)
            {
                throw new ArgumentNullException(nameof(a_configGroups));
            }
            if (a_function == null)
            {
                throw new ArgumentNullException(nameof(a_function));
            }
            Branch = a_branch;
            // The sequence is enumerated once and copied here, so later changes to the caller's
            // collection do not alter the event arguments.
            ConfigGroups = new List<ATGuid>(a_configGroups);
            TemplateGuid = a_templateGuid;
            Function = a_function;
            ChangedValues = a_changedValues;
        }

        public IReadOnlyList<ATGuid> ConfigGroups { get; private set; }
        
        public ATGuid Branch { get; private set; }
        public ATGuid TemplateGuid { get; private set; }
        
        public string Function { get; private set; }

        /// <summary>
        /// Stored by reference, not copied, so the caller and every handler see the same list and
        /// any change made to it.
        /// </summary>
        public List<Tuple<string, string, string>> ChangedValues { get; private set; }
    }


    /// <summary>
    /// The single-GUID constructor builds a fresh set. The set constructor keeps the caller's set
    /// itself, so a null set is stored as null and later changes by the caller remain visible.
    /// </summary>
    public class ATOnFedExtUserDeletedEventArgs : EventArgs
    {
        public HashSet<ATGuid> UserGuids { get; set; }

        public ATOnFedExtUserDeletedEventArgs(ATGuid a_guid)
        {
            UserGuids = new HashSet<ATGuid>();
            UserGuids.Add(a_guid);
        }
        public ATOnFedExtUserDeletedEventArgs(HashSet<ATGuid> a_guids)
        {
            UserGuids = a_guids;
        }
    }


    /// <summary>
    /// Mirrors ATOnFedExtUserDeletedEventArgs: one GUID with its address becomes a new one-entry
    /// dictionary, while a passed dictionary is kept by reference without a null check.
    /// </summary>
    public class ATOnWebUserDeletedEventArgs : EventArgs
    {
        public Dictionary<ATGuid, string> Users { get; set; }

        public ATOnWebUserDeletedEventArgs(ATGuid a_guid, string a_xmppAddress)
        {
            Users = new Dictionary<ATGuid, string>();
            Users.Add(a_guid, a_xmppAddress);
        }
        public ATOnWebUserDeletedEventArgs(Dictionary<ATGuid, string> a_users)
        {
            Users = a_users;
        }
    }


    /// <summary>
    /// Serializable snapshot of a directory group. The constructors are private, so instances come
    /// only from the CreateInstance factories. Identity GUIDs, timestamp, internal flag and
    /// privilege bits stay writable, while class, DN, readable DN and delete permission are fixed
    /// at construction.
    /// </summary>
    [Serializable]
    public class ATGroupSerial : Atlas.Directory.IATDirectoryConfigObject
    {
        /// <summary>
        /// DateTime.MinValue stands for an unknown modification time and is also the value used
        /// when reading it fails.
        /// </summary>
        DateTime m_modifyTimeStamp = DateTime.MinValue;
        string[] m_objectClass;
        ATGuid m_objectGuid;
        ATGuid m_parentObjectGuid;
        string m_description;
        string m_ObjectName;
        string m_Name;
        string m_type;
        string m_readableDN;
        string m_DN;
        Atlas.Security.ATPrivilegeBits m_privilegeBits;
        bool m_bAllowDelete;
        bool m_bInternalGroup;

        public static ATGroupSerial CreateInstance(IGroupSerialInit a_iif)
        {
            ATGroupSerial atgsResult = new ATGroupSerial(a_iif);
            return (atgsResult);
        }
        public static ATGroupSerial CreateInstance(ATGuid a_parentGuid, ATGuid a_objectGuid)
        {
            ATGroupSerial atgsResult = new ATGroupSerial(a_parentGuid, a_objectGuid);
            return (atgsResult);
        }
        /// <summary>
        /// Both strings go through ATGuid.Parse, parent first, before the group is built; nothing
        /// in this method handles failures from Parse.
        /// </summary>
        public static ATGroupSerial CreateInstance(string a_parentGuid, string a_objectGuid)
        {
            ATGuid p = ATGuid.Parse(a_parentGuid);
            ATGuid o = ATGuid.Parse(a_objectGuid);

            ATGroupSerial atgsResult = new ATGroupSerial(p, o);
            return (atgsResult);
        }


        /// <summary>
        /// Name, object name and both DNs start as empty strings. Object class, description and
        /// type are left null, internal group and allow delete are false, and the timestamp is
        /// MinValue.
        /// </summary>
        ATGroupSerial(ATGuid a_parentGuid, ATGuid a_objectGuid)
        {
            m_parentObjectGuid = a_parentGuid;
            m_objectGuid = a_objectGuid;
            m_ObjectName = "";
            m_Name = "";
            m_readableDN = "";
            m_DN = "";
            m_privilegeBits = new Atlas.Security.ATPrivilegeBits();
            m_bAllowDelete = false;
        }

        ATGroupSerial(IGroupSerialInit a_iif)
        {
            m_objectClass = a_iif.ObjectClass;
            m_objectGuid = a_iif.ObjectGuid;
            m_parentObjectGuid = a_iif.ParentObjectGuid;
            m_description = a_iif.Description;
            m_ObjectName = a_iif.ObjectName;
            m_readableDN = a_iif.iif_ReadableDN;
            m_DN = a_iif.iif_DN;

            // Only the timestamp read is guarded: any exception falls back to MinValue so the
            // group still gets built, while failures reading any other source property propagate
            // to the caller.
            try
            {
                m_modifyTimeStamp = a_iif.ModifyTimeStamp;
            }
            catch
            {
                m_modifyTimeStamp = DateTime.MinValue;
            }

            m_privilegeBits = a_iif.iif_PrivilegeBits;
            m_bAllowDelete = a_iif.iif_AllowDelete;
            m_bInternalGroup = a_iif.iif_InternalGroup;
            m_type = a_iif.iif_GroupType;
            m_Name = a_iif.iif_Name;
        }

        public string[] ObjectClass
        {
            get
            {
                return m_objectClass;
            }
        }
        public string ObjectType
        {
            get
            {
                // The same tag is returned for every instance, whatever its object classes are.
                return "ATUserServices.Group";
            }
        }
        public ATGuid ObjectGuid
        {
            get
            {
                return m_objectGuid;
            }
            set
            {
                m_objectGuid = value;
            }
        }

        public ATGuid ParentObjectGuid
        {
            get
            {
                return m_parentObjectGuid;
            }
            set
            {
                m_parentObjectGuid = value;
            }
        }
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                // A null assigned here is stored as "", so after any assignment the getter returns
                // a non-null value. The GUID-pair constructor never assigns it, though, so it
                // reads null until first set.
                if (value == null)
                {
                    m_description = "";
                }
                else
                {
                    m_description = value;
                }
            }
        }
        public string Type
        {
            get
            {
                return m_type;
            }
            set
            {
                // Same null-to-empty rule as Description, with the same null start value after the
                // GUID-pair constructor.
                if (value == null)
                {
                    m_type = "";
                }
                else
                {
                    m_type = value;
                }
            }
        }

        public string ObjectName
        {
            get
            {
                return m_ObjectName;
            }
            set
            {
                // Null and empty are both rejected, so although the GUID-pair constructor starts
                // it as "", it cannot be set back to "" through this setter.
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                if (value.Length == 0)
                {
                    throw (new ArgumentException());
                }
                m_ObjectName = value;
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                // Only null is rejected; an empty name is accepted.
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                m_Name = value;
            }
        }
        public string ReadableDN
        {
            get
            {
                // Converts the stored readable DN through ATDirectoryServices.GetHumanReadableDN,
                // which fills result by reference. Any exception yields string.Empty, so this
                // getter does not throw.
                try
                {
                    string result = string.Empty;
                    ATDirectoryServices.GetHumanReadableDN(m_readableDN, ref result);
                    return result;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        public string DN
        {
            get
            {
                return m_DN;
            }
        }
        public bool AllowDelete
        {
            get
            {
                return m_bAllowDelete;
            }
        }
        public bool InternalGroup
        {
            get
            {
                return m_bInternalGroup;
            }
            set
            {
                m_bInternalGroup = value;
            }
        }
        public Atlas.Security.ATPrivilegeBits PrivilegeBits
        {
            get
            {
                // Get and set lock on this instance, so they are serialized against each other and
                // against any other lock on the same object, but not against use of the returned
                // value.
                lock (this)
                {
                    return m_privilegeBits;
                }
            }
            set
            {
                lock (this)
                {
                    m_privilegeBits = value;
                }
            }
        }

        public DateTime ModifyTimeStamp
        {
            get { return m_modifyTimeStamp; }
            // Unlike deserialization, the setter does not mark the value as UTC; it keeps whatever
            // Kind the caller passes.
            set { m_modifyTimeStamp = value; }
        }

        
        /// <summary>
        /// After deserialization the timestamp is labelled UTC without converting it: SpecifyKind
        /// changes only the Kind, so a local 10:00 becomes 10:00 UTC, and MinValue stays MinValue.
        /// </summary>
        [OnDeserialized()]
        void OnDeserializedMethod(StreamingContext context)
        {
            m_modifyTimeStamp = DateTime.SpecifyKind(m_modifyTimeStamp, DateTimeKind.Utc);
        }
    }

    public class ATChangedGroupResult
    {
        public ATGroupMembers Added { get; private set; }

        public ATGroupMembers Removed { get; private set; }

        /// <summary>
        /// A null delta is replaced with empty user and group lists, so Added and Removed are never
        /// null. For two added users, ToString gives "Added: users count: 2 groups count: 0
        /// Removed: users count: 0 groups count: 0".
        /// </summary>
        public ATChangedGroupResult(ATGroupMembers a_added, ATGroupMembers a_removed)
        {
            Added = a_added ?? new ATGroupMembers(new List<ATGuid>(), new List<ATGuid>());
            Removed = a_removed ?? new ATGroupMembers(new List<ATGuid>(), new List<ATGuid>());
        }

        public override string ToString()
        {
            return string.Format("Added: {0} Removed: {1}", Added, Removed);
        }
    }

       
    [Serializable()]
    public class ATGroupMembers
    {
        public List<ATGuid> Users { get; private set; }
        public List<ATGuid> Groups { get; private set; }

        /// <summary>
        /// Null lists become empty lists. Non-null lists are kept by reference, so changes by the
        /// caller show up here and in ToString.
        /// </summary>
        public ATGroupMembers(List<ATGuid> a_users, List<ATGuid> a_groups)
        {
            Users = a_users ?? new List<ATGuid>();
            Groups = a_groups ?? new List<ATGuid>();
        }

        public override string ToString()
        {
            var usersCount = Users?.Count ?? 0;
            var groupCount = Groups?.Count ?? 0;
            return $"users count: {usersCount} groups count: {groupCount}";
        }
    }

    [Serializable()]
    public class ATWorkstationTemplate
    {
        /// <summary>
        /// All four arguments must be non-null, but the setters below have no checks, so null can
        /// still be assigned later. The template container link starts as the empty GUID.
        /// </summary>
        public ATWorkstationTemplate(string aName, string aDescription, System.Collections.Specialized.StringCollection aFunctions, System.Collections.Specialized.StringCollection aFunctionsInherited)
        {
            if (aName == null)
            {
                throw new ArgumentNullException(nameof(aName));
            }

            if (aDescription == null)
            {
                throw new ArgumentNullException(nameof(aDescription));
            }

            if (aFunctions == null)
            {
                throw new ArgumentNullException(nameof(aFunctions));
            }

            if (aFunctionsInherited == null)
            {
                throw new ArgumentNullException(nameof(aFunctionsInherited));
            }

            GuidTemplateContainer = CALBEREL.Atlas.ATGuid.EmptyGuid();
            Name = aName;
            Description = aDescription;
            Functions = aFunctions;
            FunctionsInherited = aFunctionsInherited;
        }

        public ATGuid GuidTemplateContainer { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public System.Collections.Specialized.StringCollection Functions { get; set; }
        public System.Collections.Specialized.StringCollection FunctionsInherited { get; set; }
    }

    /// <summary>
    /// No constructor is declared, so MembersFirst and MembersSecond are null until assigned and
    /// must be created by whoever fills this object.
    /// </summary>
    [Serializable()]
    public class ATTeamRoleInfo
    {
        /// <summary>
        /// Objektguid der Teamrole
        /// </summary>
        public ATGuid ObjectGuid { get; set; }

        /// <summary>
        /// Name der Teamrolle
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// handelt es sich um eine Team-Rolle mit gleichberechtigten Members (true) oder refelexiver Informationsbeziehung (false)
        /// </summary>
        public bool IsSymmetric { get; set; }

        /// <summary>
        /// Member bzw. Members1 wenn Rolle asymmetrisch ist
        /// </summary>
        public List<ATGuid> MembersFirst { get; set; }

        /// <summary>
        /// Members2 wenn Rolle asymmetrisch ist
        /// </summary>
        public List<ATGuid> MembersSecond { get; set; }

        /// <summary>
        /// Role1 wenn Role asymmetrisch ist
        /// </summary>
        public ATUserRelationshipType RoleFirst { get; set; }

        /// <summary>
        /// Role2 wenn Role asymmetrisch ist
        /// </summary>
        public ATUserRelationshipType RoleSecond { get; set; }
    }


    [Serializable()]
    public sealed class ATUserListSystemIds : CALBEREL.Atlas.ATStringKeyList
    {
        public ATUserListSystemIds() : base() { }

        /// <summary>
        /// Private copy constructor, reachable only through Clone.
        /// </summary>
        ATUserListSystemIds(ATUserListSystemIds a_other) : base(a_other) { }

        public ATUserListSystemIds Clone()
        {
            return (new ATUserListSystemIds(this));
        }

        /// <summary>
        /// A null or empty string, or a decoded object that is not an ATUserListSystemIds, all
        /// yield a new empty list, so callers cannot tell these cases apart.
        /// </summary>
        public static ATUserListSystemIds Parse(string a_s)
        {
            if (a_s == null || a_s.Length == 0)
            {
                return new ATUserListSystemIds();
            }
            object o = Atlas.Serialisation.ATSerialisationServices.FromBinaryString(a_s);
            ATUserListSystemIds result = o as ATUserListSystemIds;
            if (result == null)
            {
                return (new ATUserListSystemIds());
            }
            return (result);
        }
    }

    [Serializable]
    public class ATAdministrator : ATAdministratorBase
    {
        public string Password { get; set; }
        public string EMail { get; set; }
        public string LockDescription { get; set; }
        public ATAdminRoleEnum AdminRole { get; set; }
        public List<ATGuid> ListBranches { get; set; }

        /// <summary>
        /// Extends the base defaults: password, e-mail and lock description are empty, the role is
        /// Unknown and the branch list is empty.
        /// </summary>
        public ATAdministrator(ATGuid a_guid) : base(a_guid)
        {
            Password = string.Empty;
            EMail = string.Empty;
            LockDescription = string.Empty;
            AdminRole = ATAdminRoleEnum.Unknown;
            ListBranches = new List<ATGuid>();
        }

        /// <summary>
        /// Maps fields whose names differ on ATUserSerial (EMail to Email, Locked to Interlock,
        /// LockDescription to InterlockDescr). It always marks the target as an administrator.
        /// ListBranches is not transferred.
        /// </summary>
        public void CopyMembersTo(ATUserSerial aUser)
        {
            if (aUser == null)
            {
                throw new ArgumentNullException(nameof(aUser));
            }
            aUser.ObjectGuid = this.ObjectGuid;
            aUser.AccountName = this.AccountName;
            aUser.Password = this.Password;
            aUser.FirstName = this.FirstName;
            aUser.LastName = this.LastName;
            aUser.Language = "";     // nur für Users verwendet - für Admins die default-Sprache des jeweiligen Branches bzw. der ATLAS-Installation
            aUser.Email = this.EMail;
            aUser.Interlock = this.Locked;
            aUser.InterlockDescr = this.LockDescription;
            aUser.Description = this.Description;
            aUser.IsAdmin = true;
            aUser.AdminRole = this.AdminRole;
        }

        /// <summary>
        /// Inverse of CopyMembersTo except for the password, which is cleared. A round trip To then
        /// From therefore leaves Password empty. IsAdmin and ListBranches are neither read nor
        /// changed.
        /// </summary>
        public void CopyMembersFrom(ATUserSerial aUser)
        {
            if (aUser == null)
            {
                throw new ArgumentNullException(nameof(aUser));
            }
            this.ObjectGuid = aUser.ObjectGuid;
            this.AccountName = aUser.AccountName;
            this.Password = string.Empty;  // bewusst nicht mehr übernehmen
            this.FirstName = aUser.FirstName;
            this.LastName = aUser.LastName;
            // Language nicht relevant
            this.EMail = aUser.Email;
            this.Locked = aUser.Interlock;
            this.LockDescription = aUser.InterlockDescr;
            this.Description = aUser.Description;
            this.AdminRole = aUser.AdminRole;
        }
    }

    [Serializable]
    public class ATAdministratorBase
    {
        public ATGuid ObjectGuid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AccountName { get; set; }
        public string Description { get; set; }
        public bool Locked { get; set; }

        /// <summary>
        /// String properties start as empty strings and Locked as false, so a new record never
        /// exposes null strings until a caller assigns one.
        /// </summary>
        public ATAdministratorBase(ATGuid a_guid)
        {
            this.ObjectGuid = a_guid;
            AccountName = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            Locked = false;
            Description = string.Empty;
        }
    }

   
    [Serializable()]
    public class ATUserPasswordComplexityTemplate : ICloneable
    {
        public ATGuid Guid { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public ATUserPasswordComplexity Complexity { get; set; }

        /// <summary>
        /// The parameterless constructor chains to the GUID constructor with the empty GUID, so
        /// both paths set the same defaults.
        /// </summary>
        public ATUserPasswordComplexityTemplate() : this(ATGuid.EmptyGuid())
        {
        }

        public ATGuid GuidTemplateContainer { get; set; }

        public ATUserPasswordComplexityTemplate(ATGuid a_guid)
        {
            Guid = a_guid;
            GuidTemplateContainer = ATGuid.EmptyGuid();
            // Unlike the administrator classes, Name and Description start as null, not empty.
            Name = null;
            Description = null;
        }

        /// <summary>
        /// Guid has a private setter, so the clone receives it through the constructor; the other
        /// four properties are assigned one by one, and Complexity is assigned as it is.
        /// </summary>
        public object Clone()
        {
            ATUserPasswordComplexityTemplate result = new ATUserPasswordComplexityTemplate(Guid);
            result.Name = Name;
            result.Description = Description;
            result.Complexity = Complexity;
            result.GuidTemplateContainer = GuidTemplateContainer;

            return (result);
        }
    }
}
