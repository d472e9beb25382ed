using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using CALBEREL.Atlas.Journal;
using CALBEREL.Atlas.Serialisation;

namespace CALBEREL.Atlas.EfDataModel {

    /// <summary>
    /// Journal copy of a partner contact, keyed by a caller-supplied ObjectGuid and owned by one
    /// user proxy through FkUserProxyGuid.
    /// </summary>
    public class EfJournalContact : EfCommonContactData, IEntityWithGuidKey {

        #region Properties

        public Guid ObjectGuid {
            get;
            set;
        }

        private string m_refId;

        /// <summary>
        /// Id aus der Quelle De/CALBEREL.Contactlist, DE/xOn, DE/Outlook, DE/Vcf
        /// </summary>
        [MaxLength(4000)]
        public string RefId {
      
            get {
                return m_refId;
            }
            set {
                m_refId = value;
                // Null, empty or whitespace RefIds get no index value, so the index lookup never
                // finds such contacts.
                if (string.IsNullOrWhiteSpace(m_refId)) {
                    RefIdIndex = null;
                    return;
                }

                // RefIdIndex is a hash of RefId for the non-unique index. Equal RefIds always give
                // the same index, but different RefIds can collide, so a lookup must still compare
                // RefId. The hash is worked out by RefIdHash, so every process gives the same value.
                RefIdIndex = RefIdHash(m_refId);
            }
        }

        /// <summary>
        /// Only RefIdIndex is indexed because RefId can hold up to 4000 characters.
        /// </summary>
        [Index("IDX_RefIdIndex", IsUnique = false)]
        public int? RefIdIndex {
            get;
            set;
        }

        /// <summary>
        /// The hash that string.GetHashCode gives in a 64-bit .NET Framework process, as the stored
        /// rows hold it, worked out here so that it does not change with the runtime or the bitness.
        /// </summary>
        private static int RefIdHash(string a_refId) {
            unchecked {
                int hash1 = 5381;
                int hash2 = hash1;
                for (int i = 0; i < a_refId.Length && a_refId[i] != '\0'; i += 2) {
                    hash1 = ((hash1 << 5) + hash1) ^ a_refId[i];
                    if (i + 1 == a_refId.Length || a_refId[i + 1] == '\0') {
                        break;
                    }
                    hash2 = ((hash2 << 5) + hash2) ^ a_refId[i + 1];
                }
                return hash1 + (hash2 * 1566083941);
            }
        }



        public Guid RefAdapterId {
            get;
            set;
        }


        /// <summary>
        /// nodeId:lastModificationTime. Wenn der vorhandene Kontakt in einem oder mehreren Contaktlisten veraendert wurde, 
        /// die den Kontakt bereits enthaelten. 
        /// </summary>
        public string EditInfo {
            get;
            set;
        }

        /// <summary>
        /// nodeId:modificationTime.
        /// Wenn der Kontakt neu in eine oder mehreren Kontakt listen aufgenommen wurde. Die als Parameter übergebene Id und 
        /// die bereits vorhandenen Ids wurden zu einem String zusammengefuegt, der hier abgespeichert wird. 
        /// Es werden hier die id und die aktuellste modificationTime aller contactlisten geliefert, die in der Datenbank geliefert wurden
        /// </summary>
        public string RecordInfo {
            get;
            set;
        }


        /// <summary>
        /// Updatezeitstempel
        /// </summary>
        public byte[] RowVersion {
            get;
            set;
        }



        public List<EfJournalEntry> JournalEntries {
            get;
            set;
        }

        public Guid FkUserProxyGuid {
            get;
            set;
        }

        public EfUserProxy UserProxy {
            get;
            set;
        }

        /// <summary>
        /// Die SipAddress des Journalkontaktes. Bei Lync wure sie mit dem Typ persönlich oder Unternehmen generiert. Die First einte geht vor.
        /// wird verwendet zur Suche eines entfernten Kontaktes in einem anderen AB Systemmanager eines anderen Local Adapter, 
        /// der auf dem lokalen Rechner installiert ist
        /// </summary>
        [MaxLength(256)]
        public string SipAddress {
            get;
            set;
        }

        public byte[] ExtraData {
            get;
            set;
        }

        [NotMapped]
        public JournalContactExtraData JournalContactExtraData {
            get;
            set;
        }


        /// <summary>
        /// ExtraData holds the persisted copy. JournalContactExtraData is not mapped, so it has to
        /// be serialized before saving and deserialized after loading.
        /// </summary>
        private void SerializeExtraData() {
            ExtraData = ATSerialisationServices.ToByteArray(JournalContactExtraData);
        }

        /// <summary>
        /// Call this after loading from the database. Otherwise JournalContactExtraData stays unset
        /// and IsEqual returns false.
        /// </summary>
        public void DeserializeExtraData() {
            JournalContactExtraData = ATSerialisationServices.FromByteArray<JournalContactExtraData>(ExtraData);
        }



        #endregion Properties


        public EfJournalContact(Guid a_objectGuid) {
            ObjectGuid = a_objectGuid;
            Init();
        }

        protected void Init() {
            // Going through the setter also clears RefIdIndex, so the two never disagree.
            RefId = null;
           
        }

        /// <summary>
        /// Constructor for db where property names must be unique and name can not be "Name"
        /// </summary>
        internal EfJournalContact() {
           
        }




        /// <summary>
        /// If all three ids are null or empty, the call does nothing and any existing extra data is
        /// kept. Otherwise the extra data is replaced as a whole, and ExtraData is refreshed
        /// straight away.
        /// </summary>
        public void AddExtraData(string a_adressatenId, string a_syncId, string a_datasource) {
            if(String.IsNullOrEmpty(a_adressatenId) && String.IsNullOrEmpty(a_syncId) && String.IsNullOrEmpty(a_datasource)) {
                return;
            }
            var extraData=new JournalContactExtraData();
            extraData.AdressatenId = a_adressatenId;
            extraData.SyncId = a_syncId;
            extraData.DataSource = a_datasource;
            JournalContactExtraData =extraData;
            SerializeExtraData();
           

        }


        /// <summary>
        /// Compare values except ObjectGuid and RowVersion. The EfDbContext extends EntityState.Modified with EntityState.ModifiedNoProperties,
        /// if no value is changed.
        /// </summary>
        /// <param name="a_journalContact"></param>
        /// <returns></returns>
        public bool IsEqual(EfJournalContact a_journalContact) {
            // ObjectGuid, RowVersion, UserProxy and SipAddress are not compared. The strings are
            // compared by ordinal value and are case-sensitive.
            if (RefId == a_journalContact.RefId &&
            RefAdapterId == a_journalContact.RefAdapterId &&
            FkUserProxyGuid == a_journalContact.FkUserProxyGuid &&
            DisplayName == a_journalContact.DisplayName &&
            FirstName == a_journalContact.FirstName &&
            Name == a_journalContact.Name &&
            Title == a_journalContact.Title &&
            Position == a_journalContact.Position &&
            Salutation == a_journalContact.Salutation &&
            Company == a_journalContact.Company &&
            Department == a_journalContact.Department &&
            CnoCompany == a_journalContact.CnoCompany &&
            CnoMobile == a_journalContact.CnoMobile &&
            CnoPrivate == a_journalContact.CnoPrivate &&
            CnoOther == a_journalContact.CnoOther &&
            CnoOther2 == a_journalContact.CnoOther2 &&
            CnoFax == a_journalContact.CnoFax &&
            CnoFax2 == a_journalContact.CnoFax2 &&
            EMail1 == a_journalContact.EMail1 &&
            EMail2 == a_journalContact.EMail2 &&
            EMail3 == a_journalContact.EMail3 &&
            Web == a_journalContact.Web) {
                // If this contact has no deserialized extra data, the result is always false, even
                // when every other field matches.
                if(JournalContactExtraData?.IsEqual(a_journalContact.JournalContactExtraData) ?? false) {
                    return true;
                }
                }
                return false;
            }

        /// <summary>
        /// ObjectGuid and RowVersion are kept so the tracked entity stays the same row. SipAddress
        /// is not copied.
        /// </summary>
        public void SetValues(EfJournalContact a_journalContact) {
            RefId = a_journalContact.RefId;
            RefAdapterId = a_journalContact.RefAdapterId;
            FkUserProxyGuid = a_journalContact.FkUserProxyGuid;
            UserProxy = a_journalContact.UserProxy;
            DisplayName = a_journalContact.DisplayName;
            FirstName = a_journalContact.FirstName;
            Name = a_journalContact.Name;
            Title = a_journalContact.Title;
            Position = a_journalContact.Position;
            Salutation = a_journalContact.Salutation;
            Company = a_journalContact.Company;
            Department = a_journalContact.Department;
            CnoCompany = a_journalContact.CnoCompany;
            CnoMobile = a_journalContact.CnoMobile;
            CnoPrivate = a_journalContact.CnoPrivate;
            CnoOther = a_journalContact.CnoOther;
            CnoOther2 = a_journalContact.CnoOther2;
            CnoFax = a_journalContact.CnoFax;
            CnoFax2 = a_journalContact.CnoFax2;
            EMail1 = a_journalContact.EMail1;
            EMail2 = a_journalContact.EMail2;
            EMail3 = a_journalContact.EMail3;
            Web = a_journalContact.Web;
            // The unmapped object and its stored bytes are copied together.
            JournalContactExtraData = a_journalContact.JournalContactExtraData;
            ExtraData = a_journalContact.ExtraData;
        }

        #region database config

        public static void OnModelCreating(DbModelBuilder a_modelBuilder) {
            //Mapping
            a_modelBuilder.Entity<EfJournalContact>().ToTable("EfJournalContact");
            // The key is never generated by the database; callers must set ObjectGuid before
            // adding.
            a_modelBuilder.Entity<EfJournalContact>().HasKey(ent => ent.ObjectGuid);
            a_modelBuilder.Entity<EfJournalContact>().Property(ent => ent.ObjectGuid)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); ;
            // RowVersion is used as the optimistic concurrency token.
            a_modelBuilder.Entity<EfJournalContact>().Property(ent => ent.RowVersion).IsRowVersion();

        }
        #endregion




    }

    /// <summary>
    /// Identity comparison by ObjectGuid only, for use in sets and Distinct. It is not a comparison
    /// of values; use IsEqual for that.
    /// </summary>
    public class EfComparerJournalContacts : IEqualityComparer<EfJournalContact> {
        public bool Equals(EfJournalContact x, EfJournalContact y) {
            if(ReferenceEquals(x, y)) {
                return true;
            }

            if(x == null || y == null) {
                return false;
            }

            return x.ObjectGuid == y.ObjectGuid;
        }

        public int GetHashCode(EfJournalContact x) {
            if(x == null) {
                // A null contact hashes to 0, which is consistent with Equals treating two nulls
                // as equal.
                return 0;
            }

            return x.ObjectGuid.GetHashCode();
        }


    }
}
