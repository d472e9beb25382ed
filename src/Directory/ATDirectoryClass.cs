/*
 * Maps the marked fields of derived classes onto named directory properties and moves their values
 * to and from ATDirectoryServices through ATDirectoryObject instances. On construction, reflection
 * over the class hierarchy builds a table from property name to member info and an ordered
 * objectClass list. This happens once per runtime type, under a lock, and the result is kept in a
 * static cache. Read fills the fields from a fetched object. Modify, Insert, Rename,
 * RenameRdnValue and Move each serialize every mapped field into a new ATDirectoryObject, hand it
 * to the service, and copy back the identity, timestamp and counter values found on it afterwards.
 * Timestamps are stored as invariant strings and turned into UTC DateTime values on access, with
 * the parsed modify time cached until its string changes.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Globalization;

namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Basisklasse für Klassen im Directory-Service
    /// Alle Klassen, die direkt ausgelesen und geschrieben werden können müssen von dieser Klasse abgeleitet werden.
    /// Nicht abgeleitete Klassen können nicht im Directory Service persistiert werden.
    /// 
    /// Alle Members einer "Directory-Klasse", die an den DirectoryService durchgereicht werden sollen, müssen mit dem
    /// ATDirectoryClassMemberAttribute-Attribut versehen werden. 
    /// 
    /// Diese "ATDirectoryClass" ist eine Basisklasse, in die generische Dinge implementiert werden. Für die neuen
    /// Zwecke der Konfiguration (Security), habe ich eine Ableitung davon gemacht, nämlich ATDirectoryClassSecured.
    /// Es wurden Teile, die im Security-Fall anders implementiert sind, virtual gemacht (Read, Modify, Insert).
    /// 
    /// Alle Directory-Klassen, die nicht ControlledAccess leisten (also z.B. alle folgenden-Applications-Klassen),
    /// leiten direkt von ATDirectoryClass ab. 
    /// 
    /// Alle Directory-Klassen, die eine "Access Control List" haben, die der Secu-Manager überwacht,
    /// leiten von ATDirectoryClassSecured ab.Sie implementieren dann die ganzen Infrastrukturmethoden,
    /// die sonst im Client programmiert werden müssen.
    /// </summary>
    [ATDirectoryClassAttribute("top")]
    public class ATDirectoryClass
    {
        #region public constants

        /// <summary>
        /// Der Alias für alle Directoryklassen
        /// </summary>
        public const string DirectoryClassName = "top";

        /// <summary>
        /// Name der objectGuid-Property
        /// </summary>
        public const string PropertyNameObjectGuid = "objectGUID";

        #endregion

        #region private fields

        /// <summary>
        /// Set by the constructors; because it is a mapped member, Fill also overwrites it from an
        /// objectGUID property present on the fetched object.
        /// </summary>
        [ATDirectoryClassMemberAttribute("objectGUID")]
        private ATGuid m_objectGuid;

        #endregion

        #region public properties

        /// <summary>
        /// Die GUID des Objekts. 
        /// </summary>
        public ATGuid ObjectGuid
        {
            get { return m_objectGuid; }
        }

        #endregion

        #region public constants

        /// <summary>
        /// Name der objectClass-Property
        /// </summary>
        public const string PropertyNameObjectClass = "objectClass";

        /// <summary>
        /// Name der createTimeStamp-Property
        /// </summary>
        public const string PropertyNameCreateTimeStamp = "createTimeStamp";

        /// <summary>
        /// Name der modifyTimeStamp-Property
        /// </summary>
        public const string PropertyNameModifyTimeStamp = "modifyTimeStamp";

        #endregion

        #region private fields

        /// <summary>
        /// Ordered class names, built per type in CreateClassInfo and merged with the directory's
        /// values in Fill; the initializer makes it non-null before the constructor's
        /// CreateClassInfo clears or replaces it.
        /// </summary>
        [ATDirectoryClassMemberAttribute("objectClass")]
        private StringCollection m_objectClass = new StringCollection();

        /// <summary>
        /// Holds either the string the directory returned or the "s" format written by the setter;
        /// an empty string means nothing stored yet, and the getter then answers the current UTC
        /// time.
        /// </summary>
        [ATDirectoryClassMemberAttribute("createTimeStamp")]
        private string m_createTimeStamp = "";

        /// <summary>
        /// Raw modify time string; ModifyTimeStamp parses it lazily and caches the result in
        /// m_modifyTimestampUTC.
        /// </summary>
        [ATDirectoryClassMemberAttribute("modifyTimeStamp")]
        private string m_modifyTimeStamp = "";
        /// <summary>
        /// Taken from the directory object after Read and after each write method; it is -1 until
        /// then, which lies outside the 1 to 999 range that ModifyTimeStamp adds as milliseconds.
        /// </summary>
        private Int32 m_modifyCounter = -1;
        /// <summary>
        /// Cache of the parsed modify time, where DateTime.MinValue means "not parsed yet"; Fill,
        /// SetModifyTimeStamp and the write methods reset it to that value after they change the
        /// string.
        /// </summary>
        private DateTime m_modifyTimestampUTC = DateTime.MinValue;

        #endregion

        #region public properties

        /// <summary>
        /// Setzt, ob ein Directory-Object ein temporäres Objekt ist, damit wird kein HINT für einen Command
        /// in den Transaction Logs protokolliert
        /// </summary>
        public bool IsTemporaryObject { get; protected set; } = false;

        /// <summary>
        /// Die Klassenhierarchie dieser Klasse (Rückgabe: StringArray)
        /// </summary>
        public string[] ObjectClass
        {
            // Returns a copy, so changes to the returned array do not reach the instance.
            get
            {
                string[] result = new string[m_objectClass.Count];
                m_objectClass.CopyTo(result, 0);
                return result;
            }
            // Replaces the list with a fresh collection in the given order; unlike Fill, this does
            // not force "top" or the secured class name into any position.
            protected set
            {
                StringCollection collection = new StringCollection();
                collection.AddRange(value);
                m_objectClass = collection;
            }
        }

        #endregion

        #region public constants

        /// <summary>
        /// Der Name der Property, diebeim Ändern aus der Liste der immer mitzuliefernden Properties raus muss
        /// </summary>
        public const string PropertyNameObjectName = "name";

        #endregion

        #region private fields

        /// <summary>
        /// Mapped to "name"; both Insert overloads, Rename and RenameRdnValue overwrite it with the
        /// name property left on the directory object after the call.
        /// </summary>
        [ATDirectoryClassMemberAttribute("name")]
        private string m_objectname;
        /// <summary>
        /// Set from the directory object by Read, Insert, Rename and RenameRdnValue; Modify,
        /// Rename, RenameRdnValue and Move send it along with the properties.
        /// </summary>
        private string m_rdn;
        /// <summary>
        /// Set by Read, Insert and Move; the other write methods send it along unchanged.
        /// </summary>
        private ATGuid m_parentObjectGuid;
        /// <summary>
        /// Null means not yet resolved, and the DN getter then looks it up; the write methods and
        /// Read assign it directly.
        /// </summary>
        private string m_dn;
        /// <summary>
        /// Property name to ATDirectoryClassMemberInfo, taken from the per-type cache in
        /// CreateClassInfo; every read and write method iterates it, and the "as" casts skip any
        /// value of another type.
        /// </summary>
        private Hashtable m_properties;
        /// <summary>
        /// Static cache keyed by runtime Type, created lazily and only touched inside the lock in
        /// CreateClassInfo.
        /// </summary>
        private static Hashtable m_classInfos;

        #endregion

        #region public properties

        /// <summary>
        /// prüft, ob der DN leer ist
        /// </summary>
        public bool IsNullOrEmptyDN()
        {
            // Looks at the field only, so unlike DN it never triggers a directory lookup.
            return String.IsNullOrEmpty(m_dn);
        }

        /// <summary>
        /// Der volle LDAP-DN dieses Objekts
        /// </summary>
        public string DN
        {
            // Only null causes a lookup by object GUID; the result is cached, so an empty string
            // once stored is returned without a new lookup.
            get
            {
                if (m_dn != null)
                    return m_dn;
                m_dn = ATDirectoryServices.GetDN(this.ObjectGuid);

                return m_dn;
            }
            protected set { m_dn = value; }
        }

        /// <summary>
        /// Der relative Name (hängt am übergeordneten Objekt), damit werden zwei Objekte desselben Typs im
        /// selben Container unterschieden.
        /// </summary>
        public string RDN
        {
            get { return m_rdn; }
            protected set { m_rdn = value; }
        }

        /// <summary>
        /// ObjectGuid des übergeordneten Objekts (legt fest, in welchem Container sich die Instanz befindet)
        /// </summary>
        public ATGuid ParentObjectGuid
        {
            get { return m_parentObjectGuid; }
            protected set { m_parentObjectGuid = value; }
        }

        /// <summary>
        /// der Zeitstempel der Erzeugung [UTC-Zeit]
        /// </summary>
        public DateTime CreateTimeStamp
        {
            // An empty string yields the current UTC time on every call without storing it, and
            // any parse failure does the same. With AssumeUniversal, a string without a zone is
            // read as UTC, but Parse returns it as a local-kind value; the Kind check converts it
            // back, so zone-less and UTC-suffixed strings both end as UTC.
            get
            {
                try
                {
                    if (m_createTimeStamp.Length == 0)
                    {
                        return DateTime.UtcNow;
                    }
                    // hier gibt es einen kleinen Unterschied zwischen Native und Internal:
                    // Bei Internal kommt immer UTC-zurück (Suffix 'zZ')
                    // Bei Native kammen es immer Lokalzeit (keine Angabe)
                    // Beide werden auf UTC umgerechnet.
                    DateTime result = DateTime.Parse(m_createTimeStamp, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                    if (result.Kind != DateTimeKind.Utc)
                    {
                        result = result.ToUniversalTime();
                    }

                    return result;
                }
                catch (Exception)
                {
                    return DateTime.UtcNow;
                }
            }
            // The "s" format keeps whole seconds and no zone, and the value is written as given
            // without conversion; since the getter reads a zone-less string as UTC, only a UTC
            // value reads back unchanged.
            protected set { m_createTimeStamp = value.ToString("s", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// der Zeitstempel der letzten Änderung [UTC-Zeit]
        /// </summary>
        public DateTime ModifyTimeStamp
        {
            // Parses once and caches the result. The first read after the string changes converts
            // it to UTC, adds m_modifyCounter as milliseconds when it lies between 1 and 999, and
            // stores the result. Example: a string at whole seconds with counter 250 reads back
            // 250 ms later than the string; counters of -1, 0 or 1000 add nothing. An empty string
            // or a parse failure gives the current UTC time and is not cached.
            get
            {
                try
                {
                    if (m_modifyTimeStamp.Length == 0)
                    {
                        return DateTime.UtcNow;
                    }

                    if (m_modifyTimestampUTC != DateTime.MinValue)
                    {
                        return m_modifyTimestampUTC;
                    }

                    // hier gibt es einen kleinen Unterschied zwischen Native und Internal:
                    // Bei Internal kommt immer UTC-zurück (Suffix 'zZ')
                    // Bep Native kammen es immer Lokalzeit (keine Angabe)
                    // Beide werden auf UTC umgerechnet.
                    DateTime ts = DateTime.Parse(m_modifyTimeStamp, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                    if (ts.Kind != DateTimeKind.Utc)
                    {
                        ts = ts.ToUniversalTime();
                    }

                    m_modifyTimestampUTC = ts;
                    if (m_modifyCounter > 0 && m_modifyCounter < 1000)
                    {
                        // Manchmal (exchange) kommt die Modify-TS nur bis zur Sekunde
                        // Dann wird der Modify-/Transaction-Counter verwendet, um Millisekunden auf die TimeStamp zu addieren
                        m_modifyTimestampUTC = m_modifyTimestampUTC.AddMilliseconds(m_modifyCounter);
                    }

                    return m_modifyTimestampUTC;
                }
                catch (Exception)
                {
                    return DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// der aktuelle Modify-Counter - verschmilzt mit der normalen TS zu einer cookie, um konkurrierende Änderungen zu entdecken
        /// </summary>
        public Int32 ModifyCounter
        {
            get { return m_modifyCounter; }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// ACHTUNG: Nur ein hartes und vermutlich free willentliches Setzen
        /// </summary>
        protected void SetModifyTimeStamp(DateTime a_newTS, Int32 a_modifyCounter)
        {
            // An Unspecified value is relabelled as UTC without shifting its clock time, and a
            // Local value is converted. The "s" format then drops milliseconds, so any sub-second
            // part seen later comes only from the counter added by ModifyTimeStamp.
            DateTime newTS = a_newTS;
            if (newTS.Kind == DateTimeKind.Unspecified) //hack
            {
                newTS = DateTime.SpecifyKind(newTS, DateTimeKind.Utc);
            }
            else if (newTS.Kind != DateTimeKind.Utc)
            {
                newTS = newTS.ToUniversalTime();
            }

            m_modifyTimeStamp = newTS.ToString("s", CultureInfo.InvariantCulture);
            // Forces the next ModifyTimeStamp read to reparse with the new string and counter.
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = a_modifyCounter;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Der Name des Objekts
        /// </summary>
        public string ObjectName
        {
            get { return m_objectname; }
            protected set { m_objectname = value; }
        }

        /// <summary>
        /// Eine Liste mit allen Membern (von ATDirectoryClassMemberAttribute erbenden Member)
        /// </summary>
        public Hashtable Properties
        {
            // Exposes the member table obtained from the per-type cache; this instance's Read,
            // Fill and write methods all use it for the field mapping.
            get { return m_properties; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// For each mapped member, looks up its property in a_object; properties missing there
        /// leave the field as it is. objectClass values are merged into the existing list rather
        /// than replacing it. Duplicates are skipped, "top" goes to the front and
        /// "calberelAtlasDirectoryClassSecured" to the second place. Example: [top, X] plus the
        /// secured name gives [top, secured, X], while [top] simply gets it appended.
        /// </summary>
        public void Fill(ATDirectoryObject a_object)
        {
            ATDirectoryPropertyDictionary properties = a_object.Properties;
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryProperty prop = properties[p.Attribute.PropertyName];
                    if (prop != null)
                    {
                        if (prop.Name == PropertyNameObjectClass)
                        {
                            foreach (string s in prop.Values)
                            {
                                if (!m_objectClass.Contains(s))
                                {
                                    if (s == ATDirectoryClass.DirectoryClassName)
                                    {
                                        if (m_objectClass.Count > 0)
                                        {
                                            m_objectClass.Insert(0, s);
                                        }
                                        else
                                        {
                                            // top muss als erstes sein
                                            m_objectClass.Add(s);
                                        }
                                    }
                                    else if (s == "calberelAtlasDirectoryClassSecured")
                                    {
                                        if (m_objectClass.Count > 1)
                                        {
                                            m_objectClass.Insert(1, s);
                                        }
                                        else
                                        {
                                            // secu muss als zweites sein
                                            m_objectClass.Add(s);
                                        }
                                    }
                                    else
                                    {
                                        m_objectClass.Add(s);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The member info converts the raw values into the field's type before
                            // the field is assigned by reflection.
                            SetMemberValue(p, prop.Values);

                            // The new string invalidates the cached parsed modify time, so the
                            // next ModifyTimeStamp read parses it again together with the counter.
                            if(prop.Name == PropertyNameModifyTimeStamp)
                            {
                                // den modify ts als String (evtl. mit speziellen Stunden,....) auf die Progammier-Utc-UI umbiegen
                                m_modifyTimestampUTC = DateTime.MinValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests exactly the mapped property names, fills the fields, then takes RDN, DN, parent
        /// GUID and modify counter from the returned object. The object GUID changes only if the
        /// result carries objectGUID, because a_guid itself is not stored. The counter is assigned
        /// after Fill, which is still in time because ModifyTimeStamp applies it only when it
        /// parses lazily.
        /// </summary>
        public virtual void Read(ATGuid a_guid)
        {
            ATDirectoryObject obj = ATDirectoryServices.ReadObject(a_guid, GetPropertyNames());
            // die objectClass muss noch vom Retriever ergänzt werden, da die Retriever nur tempory properties
            // zurückgeben
            CheckObjectClassAfterRead(a_guid, obj);
            Fill(obj);
            m_rdn = obj.RDN;
            m_dn = obj.DN;
            m_parentObjectGuid = obj.ParentObjectGuid;
            m_modifyCounter = obj.ModifyCounter;
        }

        private void CheckObjectClassAfterRead(ATGuid a_guid, ATDirectoryObject a_object)
        {
        }

        /// <summary>
        /// Sends every mapped field, including name, timestamps and objectClass, as a property
        /// built by the member info from the current field value. The RDN, parent GUID and last
        /// known modify counter go along with it. Afterwards the create time, modify time and
        /// counter are taken from the object, so the service's updates on it become the new local
        /// state. a_suppressModifiedInfo is passed through unchanged.
        /// </summary>
        public virtual void Modify(bool a_suppressModifiedInfo = false)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            obj.RDN = m_rdn;
            obj.ParentObjectGuid = m_parentObjectGuid;
            obj.ModifyCounter = m_modifyCounter;
            ATDirectoryServices.WriteObject(obj, a_suppressModifiedInfo);

            // These two properties are always in the dictionary because this class maps them
            // itself; reading Values[0] expects the write to have left at least one value in each.
            m_createTimeStamp = obj.Properties[PropertyNameCreateTimeStamp].Values[0];
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;
        }

        /// <summary>
        /// Inserts under a_parentGuid with the given RDN, without sending the current RDN, parent
        /// or counter. It then copies RDN, DN, parent, name, both timestamps and the counter back
        /// from the object the service filled in.
        /// </summary>
        public virtual void Insert(string a_rdn, ATGuid a_parentGuid)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            ATDirectoryServices.InsertObject(a_parentGuid, a_rdn, obj);
            m_rdn = obj.RDN;
            m_dn = obj.DN;
            m_parentObjectGuid = obj.ParentObjectGuid;
            m_objectname = obj.Properties[PropertyNameObjectName].Values[0];
            m_createTimeStamp = obj.Properties[PropertyNameCreateTimeStamp].Values[0];
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;

            string rdnValue;
            string rdnAttributeName;
            // If the attribute part of the resulting RDN names a mapped member, that member is set
            // to the returned object name, not to the split value. This keeps the naming field in
            // step with the name property.
            if (ATDirectoryServices.SplitRDN(m_rdn, out rdnAttributeName, out rdnValue))
            {
                ATDirectoryClassMemberInfo memberInfo = m_properties[rdnAttributeName] as ATDirectoryClassMemberInfo;
                if (memberInfo != null)
                {
                    SetMemberValue(memberInfo, new ATDirectoryValue(m_objectname));
                }
            }
        }


        /// <summary>
        /// Same sequence as the other Insert, but the RDN is passed to the service as a separate
        /// attribute and value.
        /// </summary>
        public virtual void Insert(string a_rdnAttribute, string a_rdnValue, ATGuid a_parentGuid)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            ATDirectoryServices.InsertObject(a_parentGuid, a_rdnAttribute, a_rdnValue, obj);
            m_rdn = obj.RDN;
            m_dn = obj.DN;
            m_parentObjectGuid = obj.ParentObjectGuid;
            m_objectname = obj.Properties[PropertyNameObjectName].Values[0];
            m_createTimeStamp = obj.Properties[PropertyNameCreateTimeStamp].Values[0];
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;

            string rdnValue;
            string rdnAttributeName;
            if (ATDirectoryServices.SplitRDN(m_rdn, out rdnAttributeName, out rdnValue))
            {
                ATDirectoryClassMemberInfo memberInfo = m_properties[rdnAttributeName] as ATDirectoryClassMemberInfo;
                if (memberInfo != null)
                {
                    SetMemberValue(memberInfo, new ATDirectoryValue(m_objectname));
                }
            }
        }


        /// <summary>
        /// Sends the whole field state with the current RDN, parent and counter, then takes the new
        /// RDN, DN, name, modify time and counter back; the create time and parent GUID keep their
        /// previous values.
        /// </summary>
        public virtual void Rename(string a_newRDN)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            obj.RDN = m_rdn;
            obj.ParentObjectGuid = m_parentObjectGuid;
            obj.ModifyCounter = m_modifyCounter;
            ATDirectoryServices.RenameObject(obj, a_newRDN);
            m_rdn = obj.RDN;
            m_dn = obj.DN;
            m_objectname = obj.Properties[PropertyNameObjectName].Values[0];
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;

            string rdnValue;
            string rdnAttributeName;
            // Same RDN-to-member sync as after Insert, because the rename may change the value the
            // naming member should hold.
            if (ATDirectoryServices.SplitRDN(m_rdn, out rdnAttributeName, out rdnValue))
            {
                ATDirectoryClassMemberInfo memberInfo = m_properties[rdnAttributeName] as ATDirectoryClassMemberInfo;
                if (memberInfo != null)
                {
                    SetMemberValue(memberInfo, new ATDirectoryValue(m_objectname));
                }
            }
        }


        /// <summary>
        /// Like Rename, but only the value part of the RDN is given and the service keeps its
        /// attribute.
        /// </summary>
        public virtual void RenameRdnValue(string a_newRdnValue)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            obj.RDN = m_rdn;
            obj.ParentObjectGuid = m_parentObjectGuid;
            obj.ModifyCounter = m_modifyCounter;
            ATDirectoryServices.RenameObjectRdnValue(obj, a_newRdnValue);
            m_rdn = obj.RDN;
            m_dn = obj.DN;
            m_objectname = obj.Properties[PropertyNameObjectName].Values[0];
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;

            string rdnValue;
            string rdnAttributeName;
            if (ATDirectoryServices.SplitRDN(m_rdn, out rdnAttributeName, out rdnValue))
            {
                ATDirectoryClassMemberInfo memberInfo = m_properties[rdnAttributeName] as ATDirectoryClassMemberInfo;
                if (memberInfo != null)
                {
                    SetMemberValue(memberInfo, new ATDirectoryValue(m_objectname));
                }
            }
        }


        /// <summary>
        /// Sends the current state, then takes the new DN, parent GUID, modify time and counter
        /// back; RDN and name stay unchanged, so the RDN member sync of Insert and Rename is not
        /// repeated here.
        /// </summary>
        public virtual void Move(ATGuid a_newParent)
        {
            ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    ATDirectoryValue values = new ATDirectoryValue(p.CreateValues(this));
                    ATDirectoryProperty prop = new ATDirectoryProperty(de.Key as string,
                                                           p.Attribute.PropertyType);
                    prop.Values = values;
                    properties.Add(prop);
                }
            }

            ATDirectoryObject obj = new ATDirectoryObject(properties, IsTemporaryObject);
            obj.RDN = m_rdn;
            obj.ParentObjectGuid = m_parentObjectGuid;
            obj.ModifyCounter = m_modifyCounter;
            ATDirectoryServices.MoveObject(obj, a_newParent);
            m_dn = obj.DN;
            m_parentObjectGuid = obj.ParentObjectGuid;
            m_modifyTimeStamp = obj.Properties[PropertyNameModifyTimeStamp].Values[0];
            m_modifyTimestampUTC = DateTime.MinValue;
            m_modifyCounter = obj.ModifyCounter;
        }

        /// <summary>
        /// Removes the entry by ObjectGuid; the instance's fields, including the cached DN, are
        /// left as they were.
        /// </summary>
        public virtual void Delete()
        {
            ATDirectoryServices.DeleteObject(this.ObjectGuid);
        }

        #endregion

        #region internal methods

        /// <summary>
        /// CreateClassInfo must run before SetDefaultValues, since the latter iterates the member
        /// table the former assigns; attribute defaults then overwrite the field initializers.
        /// </summary>
        public ATDirectoryClass()
        {
            m_objectGuid = ATGuid.NewGuid();
            CreateClassInfo();
            SetDefaultValues();
        }

        /// <summary>
        /// Wraps an existing GUID; the fields hold only initializer and attribute defaults until
        /// Read fills them.
        /// </summary>
        public ATDirectoryClass(ATGuid a_guid)
        {
            m_objectGuid = a_guid;
            CreateClassInfo();
            SetDefaultValues();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Fills m_properties and m_objectClass for this instance, building the per-type cache
        /// entry on first use.
        /// </summary>
        private void CreateClassInfo()
        {
            // The lock covers both the lazy creation of the static cache and the check-and-add, so
            // concurrent first constructions of a type build its entry once.
            lock (typeof(ATDirectoryClassInfo))
            {
                if (m_classInfos == null)
                    m_classInfos = new Hashtable();

                ATDirectoryClassInfo info = m_classInfos[this.GetType()] as ATDirectoryClassInfo;
                if (info == null)
                {
                    // On a cache miss, the instance fields serve as scratch space while the entry
                    // is being built.
                    m_properties = new Hashtable();
                    m_objectClass.Clear();

                    //  alle Fields
                    for (Type type = this.GetType(); type != null; type = type.BaseType)
                    {
                        FieldInfo[] fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                        foreach (FieldInfo field in fields)
                        {
                            // Only the first member attribute of a field is used.
                            ATDirectoryClassMemberAttribute[] memberAttribArray = (ATDirectoryClassMemberAttribute[])field.GetCustomAttributes(typeof(ATDirectoryClassMemberAttribute), false);
                            if (memberAttribArray.Length > 0)
                            {
                                if (!m_properties.ContainsKey(memberAttribArray[0].PropertyName))
                                {
                                    ATDirectoryClassMemberInfo memberInfo = new ATDirectoryClassMemberInfo(field, memberAttribArray[0]);
                                    m_properties.Add(memberAttribArray[0].PropertyName, memberInfo);
                                }
                            }
                        }

                        // ObjectClass
                        ATDirectoryClassAttribute[] classAttribArray = (ATDirectoryClassAttribute[])type.GetCustomAttributes(typeof(ATDirectoryClassAttribute), true);
                        // Each class name not yet listed is inserted at index 0, and base types
                        // come later in the walk, so base names end up in front. A type marked "X"
                        // that derives directly from this class yields [top, X], and names within
                        // one attribute end up reversed. With inherit set to true, a type without
                        // its own attribute reports its base's, which the duplicate check then
                        // skips.
                        foreach (ATDirectoryClassAttribute attrib in classAttribArray)
                        {
                            foreach (string s in attrib.ObjectClass)
                            {
                                if (!m_objectClass.Contains(s))
                                {
                                    m_objectClass.Insert(0, s);
                                }
                            }
                        }
                    }

                    // Stores the freshly built table and list as the entry for this runtime type.
                    info = new ATDirectoryClassInfo(m_objectClass, m_properties);
                    m_classInfos.Add(this.GetType(), info);
                }

                // Each instance takes the member table from the cache but builds its own copy of
                // the class list, so Fill's merges stay local to that instance.
                m_properties = info.MemberInfos;
                m_objectClass = new StringCollection();
                foreach (string entry in info.ObjectClass)
                {
                    m_objectClass.Add(entry);
                }
            }
        }

        /// <summary>
        /// Only members whose attribute has a non-null DefaultValue are touched; the others keep
        /// their initializer values.
        /// </summary>
        private void SetDefaultValues()
        {
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    if (p.Attribute.DefaultValue != null)
                    {
                        SetMemberValue(p, new ATDirectoryValue(p.Attribute.DefaultValue));
                    }
                }
            }
        }

        /// <summary>
        /// The member info builds the field value from the value array, which is then assigned by
        /// reflection to this instance's field.
        /// </summary>
        private void SetMemberValue(ATDirectoryClassMemberInfo a_memberInfo, ATDirectoryValue a_values)
        {
            a_memberInfo.FieldInfo.SetValue(this, a_memberInfo.CreateObject(a_values.ValueArray));
        }

        /// <summary>
        /// The names come from each member's attribute, so Read requests exactly the mapped
        /// properties and nothing else.
        /// </summary>
        private StringCollection GetPropertyNames()
        {
            StringCollection result = new StringCollection();
            foreach (DictionaryEntry de in m_properties)
            {
                ATDirectoryClassMemberInfo p = de.Value as ATDirectoryClassMemberInfo;
                if (p != null)
                {
                    result.Add(p.Attribute.PropertyName);
                }
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// Names the directory object classes of a type; CreateClassInfo reads ObjectClass from it at
    /// each level of the hierarchy, and AllowMultiple false allows one per type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ATDirectoryClassAttribute : System.Attribute
    {
        #region private fields

        protected string[] m_objectClass;
        protected string[] m_alias;
        protected string m_sDirType = String.Empty;
        /// <summary>
        /// Defaults to true unless set through the named property.
        /// </summary>
        private bool m_bGenerateSchema = true;
        protected string m_sTableName = String.Empty;

        #endregion

        #region public methods

        /// <summary>
        /// The single name serves as both the class list and DirType, with no alias.
        /// </summary>
        public ATDirectoryClassAttribute(string a_objectClass)
        {
            m_objectClass = new string[] { a_objectClass };
            this.m_sDirType = a_objectClass;
            this.m_alias = null;
        }

        /// <summary>
        /// The first entry becomes DirType and the rest become Alias: ["a","b","c"] gives DirType
        /// "a" and Alias ["b","c"], while ObjectClass keeps the whole array. A null or empty array
        /// leaves DirType as String.Empty and Alias as null.
        /// </summary>
        public ATDirectoryClassAttribute(string[] a_objectClass)
        {
            m_objectClass = a_objectClass;
            this.m_alias = null;
            if (a_objectClass != null)
            {
                if (a_objectClass.Length > 0)
                {
                    this.m_sDirType = a_objectClass[0];
                    if (a_objectClass.Length > 1)
                    {
                        this.m_alias = new string[a_objectClass.Length - 1];
                        for (int i = 0; i < (a_objectClass.Length - 1); i++)
                        {
                            this.m_alias[i] = a_objectClass[i + 1];
                        }
                    }
                }
            }
        }

        #endregion

        #region public properties

        public string[] ObjectClass
        {
            get { return m_objectClass; }
        }

        public string DirType
        {
            get { return m_sDirType; }
            // Null and empty values are ignored, so DirType keeps the last non-empty value.
            set
            {
                if (value != null)
                {
                    if (value != string.Empty)
                    {
                        m_sDirType = value;
                    }
                }
            }
        }

        public bool GenerateSchema
        {
            get { return m_bGenerateSchema; }
            set { m_bGenerateSchema = value; }
        }

        /// <summary>
        /// SchemaAlias für betreffende Klasse
        /// </summary>
        public string[] Alias
        {
            get { return m_alias; }
            set { m_alias = value; }
        }

        /// <summary>
        /// Tabellename für OrigenDB
        /// </summary>
        public string TableName
        {
            get { return m_sTableName; }
            // Null is stored as an empty string, so the getter never returns null.
            set
            {
                if (value != null)
                {
                    m_sTableName = value;
                }
                else
                {
                    m_sTableName = String.Empty;
                }
            }
        }

        #endregion
    }
}
