using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using CALBEREL.Atlas.Serialisation;
using CALBEREL.Atlas.Telephony;
using CALBEREL.Atlas.Journal;


namespace CALBEREL.Atlas.EfDataModel {
    /// <summary>
    /// Journal record for one communication (call, fax, chat, conference and so on). For calls,
    /// ComState is derived from the recorded call data.
    /// </summary>
    public class EfJournalEntry : IEntityWithGuidKey {

        private ATTCallNumber m_partnerCallNumberSerialized;
        private ATTCallSerial m_callSerial;

        #region Properties


        public EfJournalEntry(Guid aObjectGuid, EfComTypeEnum aComType) {
            // Init runs first, so the given ObjectGuid and ComType are set after the defaults.
            Init();
            ObjectGuid = aObjectGuid;
            ComType = aComType;
        }

        public Guid ObjectGuid {
            get;
            set;
        }

        public Guid? FkParentGuid {
            get;
            set;
        }

        //EF6       
        public EfJournalEntry ParentJournalEntry {
            get;
            set;
        }

        //EF6

        public List<EfJournalEntry> ChildrenJournalEntries {
            get;
            set;
        }


        public DateTime DtCreated {
            get;
            set;
        }

        public DateTime DtModified {
            get;
            set;
        }


        /// <summary>
        /// Begin Gespräch
        /// </summary>	
        public DateTime TimeStarted {
            get;
            set;
        }



        /// <summary>
        /// Communication type
        /// </summary>
        public EfComTypeEnum ComType {
            get;
            set;
        }

        /// <summary>
        /// Communication state accepted/missed, done/incomplete ..
        /// </summary>
        public int ComState {
            get;
            set;
        }


        /// <summary>
        /// externe Rufnummer, SIP Adresse
        /// </summary>
        public string UserComId {
            get;
            set;
        }




        /// <summary>
        /// Zugehöriger UserProxy
        /// </summary>
        public Guid FkUserProxyGuid {
            get;
            set;
        }

        public EfUserProxy UserProxy {
            get;
            set;
        }


        /// <summary>
        /// Externe Rufnummer, SIP Adressse, kann mehrfach vorhanden sein
        /// </summary>
        public string PartnerComId {
            get;
            set;
        }


        public byte[] PartnerCallNumberData {
            get;
            set;
        }


        [NotMapped]
        public ATTCallNumber PartnerCallNumber {
            get {
                if( PartnerCallNumberData == null ) {
                    return null;
                }
                // Every read deserializes a new object. Changes made to the returned instance are
                // lost unless it is assigned back.
                m_partnerCallNumberSerialized = ATSerialisationServices.FromByteArray<ATTCallNumber>(PartnerCallNumberData);
                return m_partnerCallNumberSerialized;
            }
            set {
                m_partnerCallNumberSerialized = value;
                if( m_partnerCallNumberSerialized == null ) {
                    PartnerCallNumberData = null;
                } else {
                    // The setter serializes at once, so PartnerCallNumberData is always in step
                    // after an assignment.
                    PartnerCallNumberData = ATSerialisationServices.ToByteArray(m_partnerCallNumberSerialized);
                }
            }
        }

        /// <summary>
        /// Incoming/ Outgoing
        /// richtet sich nach den Flags
        /// </summary>
        public int PartnerOrigin {
            get;
            set;
        }


        /// <summary>
        /// JournalContact Source: Local Directory, xOn, CRM, ..
        /// </summary>	
        public int PartnerContactSource {
            get;
            set;
        }


        /// <summary>
        /// The database the partnercontact was loaded from
        /// </summary>
        public int PartnerContactDbSource {
            get;
            set;
        }



        /// <summary>
        /// Navigation property für den optionalen aktuellen contakt journal entry
        /// </summary>

        public EfJournalContact PartnerJournalContact {
            get;
            set;
        }

        public Guid? FkPartnerJournalContact {
            get;
            set;
        }


        /// <summary>
        /// Entspricht einem EfUserContact eines lokalen Adapters zur Clientsuche. 
        /// Es muss sich um einen zum Client passenden (IP) handeln
        /// </summary>
        public EfUserContact PartnerUserContact {
            get;
            set;
        }

        public Guid? FkPartnerUserContact {
            get;
            set;
        }



        /// <summary>
        /// Anruf als gelesen markieren: Anrufliste
        /// </summary>	
        public bool IsRead {
            get;
            set;
        }


        /// <summary>
        /// User has added a note to call
        /// </summary>
        public bool IsNew {
            get;
            set;
        }


        /// <summary>
        /// User has edited the journalcontact of this entry manual
        /// </summary>
        public bool ManuallyChanged {
            get;
            set;
        }


        /// <summary>
        /// Markiere, dass Clients bereits Vdirective-Abfrage durchgeführt haben
        /// </summary>
        public bool VDirSearched {
            get;
            set;
        }


        public bool ContactListSearched {
            get;
            set;
        }

        /// <summary>
        /// if local contact list is searched, the local search index tables are used. To enhance performance, the prepared stamentets are stored in memory in static Dictionary<str,int2>
        /// dictionary. In the new version of windows 10 the trimming algorhytms of the memory manger, seems not realy to work together with large dictionaries like this
        /// when there are > 40.000 entries in such a dictionary, then the locked OS seems to think, that a few pages in the dictionary might be seldom used. But then it start the page fault exception
        /// and if the page is loaded from disk, the locked operation system stamps down and is not any longer usable.
        /// To avoind teh problem, the list is stored with the entry, so that it only have to be loaded when other contact list receives a SignalR Mesage
        /// </summary>

        public bool? HasFuzzyMatchContact {
            get;
            set;
        }

        /// <summary>
        /// the contentlist of the database contenct, that have has the current contact priority (highest priority)
        /// is inr the database stored per paryer journal contact. the UI query this info from here
        /// du to performance issues (slow nesting).
        /// </summary>
        [Column(TypeName = "VARCHAR")]
        [StringLength(20)]
        public string CurrentSourcePriority {
            get;
            set;
        }


        /// <summary>
        /// Wenn eine connect Suche, dann kommagetrennte Clients die gefunden wurden,  ansonsten NULL
        /// Der Eintrag wird überschrieben, wenn nicht wie vorher nachgeschaut wurde 
        ///  - Vdirective oder via Contactlisten
        /// wird verwendet um Suche zu ueberspringen
        /// </summary>
        [Column(TypeName = "VARCHAR")]
        public string ClientSearchIds {
            get;
            set;
        }



        /* imap*/
        public int? ImapId {
            get;
            set;
        }


        ///<summary>
        ///Dauer Gespräch  in s  
        ///</summary>	
        public int? Duration {
            get;
            set;
        }


        /// <summary>
        /// Leerer oder gefüllter Text. Kann gesetzt werden für Anruf, Brief, eFax, Chat Nachrichten
        /// </summary>
        public string Message {
            get;
            set;
        }

        /// <summary>
        /// Status/Message Status
        /// </summary>
        public string Subject {
            get;
            set;
        }


        /// <summary>
        /// Name/Mailsubject / Web-Sitecode
        /// </summary>
        public string DisplayName {
            get;
            set;
        }



        /// <summary>
        /// Anzahl Gesprächsteilnehmer
        /// </summary>	
        public int? CountParticipants {
            get;
            set;
        }

        public int NumberOfAttachments { get; set; }


        [Column(TypeName = "NVARCHAR")]
        [StringLength(255)]
        public string FirstAttachmentMimeType { get; set; }



        /// <summary>
        /// enthält die Rolle der User- und der Partnerkontakte, sowie der fremden
        /// Konferenteilnehmer
        /// </summary>
        public EfMemberRoles MemberRoles {
            get;
            set;
        }



        public bool IsCallCenterCall {
            get;
            set;
        }



        #region Chat


        /// <summary>
        /// Zugehöriger LocalAdapter
        /// </summary>	
        public Guid? RefLocalAdapterId {
            get;
            set;
        }

        /// <summary>
        /// MessageSessionId
        /// </summary>	
        public DateTime? SessionId {
            get;
            set;
        }


        ///MessageId, für NCCS ist das eine Zahl
        public long? MessageId {
            get;
            set;
        }


        /// <summary>
        /// Der tatsächliche Absender der Message, 
        /// bei einer OneToOne Konferenz 
        /// - ist der Absender der Empfänger die Einladung zur Konferenz 
        /// - der Absender des Kontextes den Besitzer der Konferenz
        /// bei einer Groupkonferenz der tatsächliche Spender
        /// </summary>		
        [NotMapped]
        public ATUri MessageSender {
            get;
            set;
        }


        /// <summary>
        /// Twoway Konferenzen erhalten eine separaten eigenen DbGuid
        /// </summary>
        public Guid? ConferenceDbGuid {
            get;
            set;
        }

        #endregion Chat

        /// <summary>
        /// Sender Id (CallerId, DidNr, RemoteCsi)
        /// </summary>
        public string SenderId {
            get;
            set;
        }

        /// <summary>
        /// Anzahl Seiten beim Fax
        /// </summary>	
        public int? NumberOfPages {
            get;
            set;
        }

        /// <summary>
        /// Faxresolution
        /// </summary>	
        public string
         Resolution {
            get;
            set;
        }


        /// <summary>
        /// Wann Anruf angenommen
        /// </summary>	
        public DateTime? DtConnected {
            get;
            set;
        }


        /// <summary>
        /// Wann Anruf gelegt wurde (egal von welcher Seite)
        /// </summary>	
        public DateTime? DtDisconnected {
            get;
            set;
        }


        /// <summary>
        /// Wie lange es gedauert hat bis das Gespräch angenommen wurde
        /// </summary>	
        public int? ResponceTimeInSeconds {
            get;
            set;
        }


        /// <summary>
        /// Wie lange wurde der Anruf geführt, falls er zustande kam
        /// und entweder der User oder der Partner aufgelegt wurde
        /// </summary>	
        private int? m_secondsConnected;

        public int? SecondsConnected {
            get {
                return m_secondsConnected;
            }
            set {
                m_secondsConnected = value;
            }
        }

        /// <summary>
        /// Setzt SecondsConnected mit der übergebenen Zeit.
        /// Die a_wasConnected Variable wird für den Fall benötigt, dass
        /// beide sich gleichzeitig verabschieden. Dann wird die Zeit bei dem 
        /// zurückgelegten zuerst auf 0 sonst auf -1 gesetzt.
        /// </summary>
        /// <param name="a_timeSpan">Die Gesprächsdauer</param>
        /// <param name="a_wasConnected">True wenn das Gegenüber das Gespräch angenommen hatte</param>
        public void SetSecondsConnected(TimeSpan a_timeSpan, bool a_wasConnected) {
            // The current value is the starting point. A zero span with no connection leaves
            // SecondsConnected unchanged, so a call that was never connected keeps null rather
            // than becoming 0.
            int? cSecondsConnected = SecondsConnected;
            if( a_timeSpan == TimeSpan.Zero ) {
                //--No connection was established
                if( a_wasConnected ) {
                    cSecondsConnected = 0;
                }
            } else {
                // The value is rounded to whole seconds. For example, 90.6 s gives 91.
                cSecondsConnected = Convert.ToInt32(a_timeSpan.TotalSeconds);
            }

            // The state is only re-derived when the value actually changes.
            if( SecondsConnected != cSecondsConnected ) {
                //--dirty
                SecondsConnected = cSecondsConnected;
                // This can change a redirect ComState between its connected and no-connection
                // variant.
                UpdateJournalStateFromSecondsConnected(cSecondsConnected);
            }
        }



        ///<summary>
        ///Eingehender Telefonanruf/ Kehrt Richtung um, wenn Umleitung stattgefunden hatte
        ///</summary>	
        public bool? IncomingCall {
            get;
            set;
        }


        /// <summary>
        /// Serialiserte Daten für ATTCallSerial
        /// </summary>

        public byte[] CallData {
            get;
            set;
        }

        /// <summary>
        /// Die Daten des Anrufes. Werden beim Speichern serialisiert
        /// </summary>	
        [NotMapped]
        public ATTCallSerial CallSerial {
            get {
                return m_callSerial;
            }
            set {
                m_callSerial = value;
            }
        }




        /// <summary>
        /// Serialisiert die CallData für die Datenbank
        /// </summary>		
        public void SerializeCall() {
            // CallSerial is not mapped. This has to run before saving, or CallData keeps its
            // earlier bytes.
            CallData = ATSerialisationServices.ToByteArray(m_callSerial);

        }


        /// <summary>
        /// Deserialisiert die CallData 
        /// </summary>		
        public ATTCallSerial DeserializeCall() {
            CallSerial = ATSerialisationServices.FromByteArray<ATTCallSerial>(CallData);
            return m_callSerial;
        }


        /// <summary>
        /// Fills the call fields and derives ComState from the call flags and state history. The
        /// steps run in order, and the later ones overwrite ComState.
        /// </summary>
        public void SetValuesFromCallSerial(ATTCallSerial a_callSerial) {


            ATUri lineUri = ATTCallNumber.ToUri(a_callSerial.LineAddressNumber);

            UserComId = lineUri.ToString();


            // DateTime.MinValue marks a time that was not reached. In that case the stored
            // nullable time is left as it was.
            if( a_callSerial.TimeConnected != DateTime.MinValue ) {
                DtConnected = a_callSerial.TimeConnected;
            }
            TimeStarted = a_callSerial.TimeStarted;

            if( a_callSerial.TimeFinished != DateTime.MinValue ) {
                DtDisconnected = a_callSerial.TimeFinished;
            }

            // When both stored times are known, they take priority. The span is passed as
            // connected, so a zero difference sets 0 instead of null.
            if( DtConnected != null && DtConnected != DateTime.MinValue && DtDisconnected != null && DtDisconnected != DateTime.MinValue ) {
                //
                // Tatsaechliche Nutzzeit des Verbindung aus berechneter Connecttime und Disconnectime ermitteln
                // 
                SetSecondsConnected((DateTime)DtDisconnected - (DateTime)DtConnected, true);
            } else {
                //
                // Connectzeit wird nicht mehr von der Telefonanbindung geschickt, benutze die TimeSpan Zeit des CallSerial
                //
                SetSecondsConnected(a_callSerial.TimeSpanConnected, (a_callSerial.StateHistory & ATCallStateFlags.TalkingStateChanged) != 0);
            }


            bool incomingCall = (a_callSerial.Flags & enumCallStateFlags.IncomingCall) != 0;
            IncomingCall = incomingCall;


            if( (a_callSerial.Flags & enumCallStateFlags.PartnerIsLocal) != 0 ) {
                //--in this session the partners is local (has the same csi)
                PartnerOrigin = (int)EfComOriginEnum.Local;
            } else {
                PartnerOrigin = (int)EfComOriginEnum.Sip;
            }

            bool wasConnected;
            if( (a_callSerial.StateHistory & ATCallStateFlags.TalkingStateChanged) != 0 ) {
                wasConnected = true;
            } else {
                wasConnected = false;
            }


            // The flag fields are masked and then compared with exact values. A combination of
            // several end states matches no case and leaves the state before it unchanged.
            enumCallStateFlags cEndStates;
            if( incomingCall ) {
                if( wasConnected ) {
                    ComState = (int)ATComStateEnum.IncomingCall;
                } else {
                    ComState = (int)ATComStateEnum.MissedCall;
                }

                //--Speziellen Endzustand berücksichtigen -		
                cEndStates = a_callSerial.Flags & enumCallStateFlags.EndStates;
                // End-state cases override the basic incoming or missed state.
                switch(cEndStates) {
                    case enumCallStateFlags.CallInterrupted: {
                            ComState = (int)ATComStateEnum.InterruptedWhenRinging;
                            break;
                        }
                    case enumCallStateFlags.CallRingTimeout: {

                            if( wasConnected ) {
                                ComState = (int)ATComStateEnum.ToVoiceMailWasConnected;
                            } else {
                                ComState = (int)ATComStateEnum.ToVoiceMailNoConnection;
                            }

                            break;
                        }
                    case enumCallStateFlags.OtherUserPickup: {

                            if( wasConnected ) {
                                ComState = (int)ATComStateEnum.OtherUserPickupWasConnected;
                            } else {
                                ComState = (int)ATComStateEnum.OtherUserPickupNoConnection;
                            }

                            break;
                        }
                    case enumCallStateFlags.ForwardOnBusy: {
                            if( wasConnected ) {
                                ComState = (int)ATComStateEnum.ForwardOnBusyWasConnected;
                            } else {
                                ComState = (int)ATComStateEnum.ForwardOnBusyNoConnection;
                            }

                            break;
                        }
                }

                // Redirect reasons are evaluated after the end states, so a redirect overrides any
                // end state.
                cEndStates = a_callSerial.Flags & enumCallStateFlags.RedirectReason;
                switch(cEndStates) {
                    case enumCallStateFlags.RedirectedToCallCenter: {
                            ComState = (int)ATComStateEnum.ToCallCenter;
                            break;
                        }
                    case enumCallStateFlags.RedirectUnconditional: {
                            // The redirect variants depend only on whether SecondsConnected is
                            // non-null. Zero seconds still counts as the connected variant.
                            ComState = UpdateJournalStateFromSecondsConnected(SecondsConnected, (int)ATComStateEnum.Redirected, (int)ATComStateEnum.RedirectedNoConnection);
                            break;
                        }
                    case enumCallStateFlags.RedirectOnNoReply: {
                            if( (a_callSerial.StateHistory & ATCallStateFlags.TalkingStateChanged) != 0 ) {
                                ComState = UpdateJournalStateFromSecondsConnected(SecondsConnected, (int)ATComStateEnum.RedirectOnNoReplyWasConnected, (int)ATComStateEnum.RedirectOnNoReplyNoConnection);
                            } else {
                                // Without the talking state, no-reply redirects are recorded as
                                // plain redirects.
                                ComState = UpdateJournalStateFromSecondsConnected(SecondsConnected, (int)ATComStateEnum.Redirected, (int)ATComStateEnum.RedirectedNoConnection);
                            }
                            break;
                        }
                    case enumCallStateFlags.RedirectOnBusy: {
                            ComState = UpdateJournalStateFromSecondsConnected(SecondsConnected, (int)ATComStateEnum.RedirectOnBusyy, (int)ATComStateEnum.RedirectOnBusyyNoConnection);
                            break;
                        }
                }

                
            } else {
                //--Outgoing
                if( wasConnected ) {
                    ComState = (int)ATComStateEnum.OutgoingCall;
                } else {
                    // Outgoing calls only look at the end states when no connection was made.
                    ComState = (int)ATComStateEnum.OutgoingNoConnectionCall;

                    //--Speziellen Endzustand berücksichtigen -		
                    cEndStates = a_callSerial.Flags & enumCallStateFlags.EndStates;
                    switch(cEndStates) {
                        case enumCallStateFlags.InterruptTimeout: {
                                ComState = (int)ATComStateEnum.NoResponce;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Re-derives the connected or no-connection variant of a redirect state after
        /// SecondsConnected changes. It only applies to telephone entries, and ToCallCenter and all
        /// other states are left unchanged.
        /// </summary>
        private void UpdateJournalStateFromSecondsConnected(int? secondsConnected) {
            if(ComType == EfComTypeEnum.Telephone) {
                switch((ATComStateEnum)ComState) {
                    case ATComStateEnum.Redirected:
                    case ATComStateEnum.RedirectedNoConnection:
                        ComState = UpdateJournalStateFromSecondsConnected(secondsConnected, (int)ATComStateEnum.Redirected, (int)ATComStateEnum.RedirectedNoConnection);
                        break;
                    case ATComStateEnum.RedirectOnBusyy:
                    case ATComStateEnum.RedirectOnBusyyNoConnection:
                        ComState = UpdateJournalStateFromSecondsConnected(secondsConnected, (int)ATComStateEnum.RedirectOnBusyy, (int)ATComStateEnum.RedirectOnBusyyNoConnection);
                        break;
                    case ATComStateEnum.RedirectOnNoReplyWasConnected:
                    case ATComStateEnum.RedirectOnNoReplyNoConnection:
                        ComState = UpdateJournalStateFromSecondsConnected(secondsConnected, (int)ATComStateEnum.RedirectOnNoReplyWasConnected, (int)ATComStateEnum.RedirectOnNoReplyNoConnection);
                        break;
                    case ATComStateEnum.ToCallCenter:
                        break;
                }
            }
        }

        /// <summary>
        /// Null means no connection. Any value, including 0, counts as success.
        /// </summary>
        private int UpdateJournalStateFromSecondsConnected(int? secondsConnected, int successState, int noConnectState) {
            if(secondsConnected == null) {
                return noConnectState;
            } else {
                return successState;
            }
        }

        #endregion Properties


        public void AddJournalContact(EfJournalContact aContact) {
            if(aContact == null) {
                throw new ArgumentNullException("aContact");
            }

            PartnerJournalContact = aContact;
        }

        protected void Init() {
            // DtModified starts equal to DtCreated, so a new entry looks unmodified.
            DtCreated = EfDbContext.UtcNowDb;
            DtModified = DtCreated;
            ComState = (int)ATComStateEnum.ComplStateUnknown;
            ImapId = null;
            Duration = null;
            IsRead = false;
            IsNew = true;
            Message = null;
            Subject = null;
            PartnerCallNumberData = null;
            CountParticipants = null;
            JournalVersion = 0x01;
            FirstAttachmentMimeType = null;
            NumberOfAttachments = 0;
        }

        #region ctors

        /// <summary>
        /// Constructor for db where property names must be unique and name can not be "Name"
        /// </summary>
        internal EfJournalEntry() {
            
        }

        #endregion ctors

        /// <summary>
        /// Merges another entry into this one. The contact source fields are copied only for a
        /// known source, and the ComType-specific fields follow this entry's ComType, not the
        /// source entry's.
        /// </summary>
        public virtual void SetValues(EfJournalEntry efJournalEntry, JournalContactSourceEnum journalContactSource) {
            SetValuesWithoutContact(efJournalEntry);

            if(journalContactSource != JournalContactSourceEnum.UNKNOWN) {
                PartnerContactDbSource = efJournalEntry.PartnerContactDbSource;
                PartnerContactSource = efJournalEntry.PartnerContactSource;
                HasFuzzyMatchContact = efJournalEntry.HasFuzzyMatchContact;
            }

            // A null or empty user contact key never clears the link that is already there.
            if((efJournalEntry.FkPartnerUserContact != null) && (efJournalEntry.FkPartnerUserContact != Guid.Empty)) {
                FkPartnerUserContact = efJournalEntry.FkPartnerUserContact;
            }

            switch(ComType) {
                case EfComTypeEnum.Unknown:
                    break;
                case EfComTypeEnum.Telephone:
                    DtConnected = efJournalEntry.DtConnected;
                    DtDisconnected = efJournalEntry.DtDisconnected;
                    ResponceTimeInSeconds = efJournalEntry.ResponceTimeInSeconds;
                    SecondsConnected = efJournalEntry.SecondsConnected;
                    IncomingCall = efJournalEntry.IncomingCall;
                    // Only the raw bytes are copied; CallSerial is not refreshed.
                    CallData = efJournalEntry.CallData;
                    DisplayName = efJournalEntry.DisplayName;
                    break;
                case EfComTypeEnum.Fax:
                    if(!string.IsNullOrWhiteSpace(efJournalEntry.SenderId)) {
                        SenderId = efJournalEntry.SenderId;
                    }
                    NumberOfPages = efJournalEntry.NumberOfPages;
                    if(!string.IsNullOrWhiteSpace(efJournalEntry.Resolution)) {
                        Resolution = efJournalEntry.Resolution;
                    }
                    break;
                case EfComTypeEnum.VoiceMail:
                    break;
                case EfComTypeEnum.Sms:
                    break;
                case EfComTypeEnum.Conference:
                    DisplayName = efJournalEntry.DisplayName;
                    SecondsConnected = efJournalEntry.SecondsConnected;
                    break;
                case EfComTypeEnum.Chat:
                    break;
                default:
                    // A new ComType value must get a case here, or merging throws.
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Allen nicht new Elementen werden aus den Null Values des uebergebenen efJournalEntry gesetzt
        /// </summary>
        /// <param name="efJournalEntry"></param>
        public virtual void SetValuesWithoutContact(EfJournalEntry efJournalEntry) {
            // This uses DateTime.UtcNow, whereas Init uses EfDbContext.UtcNowDb.
            DtModified = DateTime.UtcNow;
            // ComState, SessionId, ConferenceDbGuid, MemberRoles and Representative are always
            // overwritten, even with null or default values. Most other fields are only taken when
            // the source has a value.
            ComState = efJournalEntry.ComState;

            if(!string.IsNullOrWhiteSpace(efJournalEntry.UserComId)) {
                UserComId = efJournalEntry.UserComId;
            }

            if(!string.IsNullOrWhiteSpace(efJournalEntry.PartnerComId)) {
                PartnerComId = efJournalEntry.PartnerComId;
            }

            if(efJournalEntry.ImapId != null) {
                ImapId = efJournalEntry.ImapId;
            }



            if(efJournalEntry.TimeStarted != DateTime.MinValue) {
                TimeStarted = efJournalEntry.TimeStarted;
            }

            if(efJournalEntry.Duration != null) {
                Duration = efJournalEntry.Duration;
            }

            // A message is also taken when it is empty, as long as there are attachments.
            if((efJournalEntry.NumberOfAttachments > 0) || !string.IsNullOrWhiteSpace(efJournalEntry.Message)) {
                Message = efJournalEntry.Message;
            }

            SessionId = efJournalEntry.SessionId;
            ConferenceDbGuid = efJournalEntry.ConferenceDbGuid;
            MemberRoles = efJournalEntry.MemberRoles;

            if(!string.IsNullOrWhiteSpace(efJournalEntry.Subject)) {
                Subject = efJournalEntry.Subject;
            }

            // The searched flags only move from false to true and are never reset by a merge.
            if(efJournalEntry.VDirSearched) {
                VDirSearched = efJournalEntry.VDirSearched;
            }

            if(efJournalEntry.ContactListSearched) {
                ContactListSearched = efJournalEntry.ContactListSearched;
            }

            Representative = efJournalEntry.Representative;

            switch(ComType) {
                case EfComTypeEnum.Unknown:
                    break;
                case EfComTypeEnum.Telephone:

                    break;
                case EfComTypeEnum.Fax:
                    break;
                case EfComTypeEnum.VoiceMail:
                    break;
                case EfComTypeEnum.Sms:
                    break;
                case EfComTypeEnum.Conference:

                    break;
                case EfComTypeEnum.Chat:
                    MessageId = efJournalEntry.MessageId;
                    FirstAttachmentMimeType = efJournalEntry.FirstAttachmentMimeType;
                    NumberOfAttachments = efJournalEntry.NumberOfAttachments;
                    break;
                default:
                    // This must be kept in step with the ComType switch in SetValues.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// To manage different database model versions
        /// </summary>
        public int JournalVersion { get; set; }


        /// <summary>
        /// Updatezeitstempel
        /// </summary>
        public byte[] RowVersion {
            get;
            set;
        }


        public string Representative {
            get;
            set;


        }

        #region database config

        public static void OnModelCreating(DbModelBuilder modelBuilder) {
            //Mapping
            modelBuilder.Entity<EfJournalEntry>().ToTable("EfJournalEntry");
            modelBuilder.Entity<EfJournalEntry>().HasKey(ent => ent.ObjectGuid);
            modelBuilder.Entity<EfJournalEntry>().Property(ent => ent.ObjectGuid)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // The parent link is optional. Children reference their parent through FkParentGuid.
            modelBuilder.Entity<EfJournalEntry>().HasOptional(p => p.ParentJournalEntry).WithMany(c => c.ChildrenJournalEntries).HasForeignKey(jentry => jentry.FkParentGuid);
            modelBuilder.Entity<EfJournalEntry>().Property(ent => ent.RowVersion).IsRowVersion();
        }
        #endregion

    }
}
