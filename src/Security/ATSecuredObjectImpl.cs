namespace CALBEREL.Atlas.Security
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using CALBEREL.Atlas;
    using CALBEREL.Atlas.Loader;
    using CALBEREL.Atlas.Serialisation;
    using CALBEREL.Atlas.User;

    /// <summary>
    /// Implementiert ein Security-Object mit ACL und Owner
    /// </summary>
    [Serializable()]
    public class ATSecuredObjectImpl : ISerializable
    {
        /// <summary>
        /// Lock object for m_acm only. Boxing the literal creates a new object for every instance,
        /// so locks on different instances never contend. The cache state uses m_cache as its lock
        /// instead.
        /// </summary>
        private object m_muxAcm = 1;
        private ATACMap m_acm;

        /// <summary>
        /// The default and (owner, ACL) constructors and CopyMembersDeep replace an empty owner
        /// with this system guid instead of rejecting it. The Owner setter throws instead.
        /// </summary>
        private ATGuid m_owner = ATServices.UserXSSystemGuid;

        private bool m_bCacheEnabled;

        /// <summary>
        /// m_cache is also the lock for itself, for the three m_cache* identity fields below and
        /// for m_bCacheEnabled.
        /// </summary>
        private ATSecCacheResource m_cache = new ATSecCacheResource();
        /// <summary>
        /// With m_cacheRoleParent and m_cacheDateTime this records whose answers the cache holds. A
        /// different user or role parent, or a timestamp the manager reports as outdated, makes
        /// Priv_AccessCheck empty the cache before use.
        /// </summary>
        private ATGuid m_cacheUserGuid = ATServices.EmptyGuid;
        private ATGuid m_cacheRoleParent = ATServices.EmptyGuid;
        private DateTime m_cacheDateTime = DateTime.MinValue;

        /// <summary>
        /// Der Security Cache-Mode im Zeitpunkt der Erstellung.
        /// </summary>
        private ATSecurityManager.SecurityCacheModeEnum m_securityCacheMode;
        /// <summary>
        /// Shared by all instances and filled lazily without a lock. Concurrent first calls may
        /// each ask the loader; the last write wins.
        /// </summary>
        private static IATUserManager m_UserManager;

        /// <summary>
        /// Die ACL des Objekts.
        /// </summary>
        public ATACMap Acm
        {
            get
            {
                return m_acm;
            }
        }

        /// <summary>
        /// Der Eigentümer des Objekts. Eine leere Guid ist nicht erlaubt.
        /// </summary>
        public ATGuid Owner
        {
            get
            {
                return m_owner;
            }
            set
            {
                // An empty owner is rejected here, whereas the constructors silently substitute
                // the system guid.
                if (value.IsEmptyGuid)
                {
                    throw new ArgumentException();
                }
                m_owner = value;
            }
        }

        /// <summary>
        /// Schaltet den Berechtigungs-Cache ein oder aus. Beim Ausschalten wird der Cache geleert.
        /// </summary>
        internal bool CacheEnabled
        {
            get
            {
                return m_bCacheEnabled;
            }
            set
            {
                // Same lock as the cache checks. Priv_AccessCheck re-reads the flag under this
                // lock before touching the cache, so a switch-off cannot interleave with a lookup
                // or rebuild.
                lock (this.m_cache)
                {
                    this.m_bCacheEnabled = value;
                    // Turning the cache off drops all entries and the identity fields, so
                    // re-enabling starts empty and rebuilds on the next check. Turning it on
                    // leaves existing state as is.
                    if (!value)
                    {
                        this.m_cache.Clear();
                        this.m_cacheUserGuid = ATServices.EmptyGuid;
                        this.m_cacheRoleParent = ATServices.EmptyGuid;
                        this.m_cacheDateTime = DateTime.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// Liefert den User-Manager (wird beim ersten Zugriff über den Loader ermittelt).
        /// </summary>
        internal static IATUserManager UserManager
        {
            get
            {
                // Copied to a local so the value tested is the value returned even if another
                // thread writes the field meanwhile. If the loader yields nothing or a different
                // type, the field stays null and the lookup repeats on the next access.
                IATUserManager l_manager = m_UserManager;
                if (l_manager == null)
                {
                    l_manager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameUserManager) as IATUserManager;
                    m_UserManager = l_manager;
                }
                return l_manager;
            }
        }

        /// <summary>
        /// Erstellt ein Objekt mit User Administrator als Eigentümer und ohne ACEs.
        /// </summary>
        public ATSecuredObjectImpl()
        {
            // The ACL stays null. A null ACL is the "no ACEs" state that AddACE and InsertACE
            // later replace with a new map.
            this.m_owner = ATServices.UserXSSystemGuid;
            m_securityCacheMode = ATSecurityManager.Instance.SecurityCacheMode;
        }

        /// <summary>
        /// Erstellt ein Objekt mit a_owner als Eigentümer und der ACL a_acm.
        /// </summary>
        public ATSecuredObjectImpl(ATGuid a_owner, ATACMap a_acm)
        {
            // An empty owner falls back to the system guid instead of throwing.
            if (!a_owner.IsEmptyGuid)
            {
                this.m_owner = a_owner;
            }
            else
            {
                this.m_owner = ATServices.UserXSSystemGuid;
            }
            m_securityCacheMode = ATSecurityManager.Instance.SecurityCacheMode;
            // Stored as given, not cloned, so the caller's map and this object's ACL are the same
            // instance; null is allowed.
            m_acm = a_acm;
        }

        /// <summary>
        /// Zum Lesen aus einem Stream
        /// </summary>
        public ATSecuredObjectImpl(SerializationInfo a_info, StreamingContext a_context)
        {
            // Field initializers have already run, so SetObjectData only overwrites the stored
            // members and resets the cache.
            this.SetObjectData(a_info, a_context);
        }

        /// <summary>
        /// Erstellt ein Objekt mit den Membern des Objekts a_other (shallow copy).
        /// ACL wird nicht dupliziert.
        /// </summary>
        public ATSecuredObjectImpl(ATSecuredObjectImpl a_other, object a_dummy)
        {
            // a_dummy is never read. It only selects this shallow overload instead of the
            // deep-copy constructor.
            this.CopyMembersShallow(a_other);
        }

        /// <summary>
        /// Erstellt ein Objekt mit den Membern des Objekts a_other (deep copy).
        /// ACL wird dupliziert.
        /// </summary>
        public ATSecuredObjectImpl(ATSecuredObjectImpl a_other)
        {
            this.CopyMembersDeep(a_other);
        }

        /// <summary>
        /// Vergleicht zwei Objekte miteinander. Kann nicht vererbt werden.
        /// </summary>
        public int CompareWith(ATSecuredObjectImpl a_other)
        {
            // Equality test in the shape of a comparison. 0 means the same owner and an equal or
            // both-null ACL, and -1 marks any difference regardless of argument order, so this
            // cannot order objects. Only the ACL comparison can return other values.
            if (a_other == null)
            {
                return -1;
            }

            if (object.ReferenceEquals(this, a_other))
            {
                return 0;
            }

            if (this.m_owner != a_other.m_owner)
            {
                return -1;
            }

            // Two null ACLs count as equal. One null and one non-null ACL fall through to -1, even
            // if the non-null map is empty.
            if (this.m_acm == null && a_other.m_acm == null)
            {
                return 0;
            }

            if (this.m_acm != null && a_other.m_acm != null)
            {
                return this.m_acm.CompareWith(a_other.m_acm);
            }

            return -1;
        }

        // -------------------------------------------------------------------------------------------------------------
        #region helper to copy content from an other security object. These will be called by replacement code of compiler.
        /// <summary>
        /// Kopiert alle Member vom Argument in dieses Objekt (shallow copy)
        /// </summary>
        public void CopyMembersShallow(ATSecuredObjectImpl a_other)
        {
            // a_other must not be null. Afterwards both objects share one ACL instance: AddACE,
            // InsertACE or RemoveRight through either object change the same map, while SetACMap
            // or ClearACMap swap only one object's reference.
            this.m_owner = a_other.m_owner;

            // ACL and cache are updated under separate locks, so a concurrent reader may see the
            // new ACL before the cache has been reset.
            lock (this.m_muxAcm)
            {
                this.m_acm = a_other.m_acm;
            }

            // reset the security object cache.
            lock (this.m_cache)
            {
                // Cached answers belong to the previous owner and ACL, so they are discarded. The
                // enabled flag is copied, but the mode is read fresh from the security manager,
                // not taken from a_other.
                m_securityCacheMode = ATSecurityManager.Instance.SecurityCacheMode;
                this.m_bCacheEnabled = a_other.m_bCacheEnabled;
                this.m_cache.Clear();
                this.m_cacheUserGuid = ATServices.EmptyGuid;
                this.m_cacheRoleParent = ATServices.EmptyGuid;
                this.m_cacheDateTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Kopiert alle Member vom Argument in dieses Objekt (deep copy)
        /// </summary>
        public void CopyMembersDeep(ATSecuredObjectImpl a_other)
        {
            if (a_other == null)
            {
                throw new ArgumentNullException();
            }

            // Same fallback as the constructors: an empty source owner leaves the system guid in
            // place.
            this.m_owner = ATServices.UserXSSystemGuid;
            if (!a_other.m_owner.IsEmptyGuid)
            {
                this.m_owner = a_other.m_owner;
            }

            // src acm anlegen, member auf null setzen
            lock (this.m_muxAcm)
            {
                // Reset first so that a source without an ACL leaves this object with none, not
                // with its previous map.
                this.m_acm = null;
                if (a_other.m_acm != null)
                {
                    // Clone() gives this object a map instance of its own instead of the source's,
                    // unlike CopyMembersShallow.
                    this.m_acm = a_other.m_acm.Clone();
                }
            }

            // reset the security object cache.
            lock (this.m_cache)
            {
                m_securityCacheMode = ATSecurityManager.Instance.SecurityCacheMode;
                this.m_cache.Clear();
                this.m_cacheUserGuid = ATServices.EmptyGuid;
                this.m_cacheRoleParent = ATServices.EmptyGuid;
                this.m_bCacheEnabled = a_other.m_bCacheEnabled;
                this.m_cacheDateTime = DateTime.MinValue;
            }
        }
        #endregion helper to copy content from an other security object. These will be called by replacement code of compiler.
        // -------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Gibt die ACL frei, so dass jeder Anwender das Objekt entsprechend dem Owner,
        /// dem Role Parent Gruppen-Kontext und der internen Benutzergruppe verwenden kann.
        /// </summary>
        public void ClearACMap()
        {
            // A null ACL is the "no ACEs" state. A later AddACE or InsertACE starts a new empty
            // map.
            lock (this.m_muxAcm)
            {
                this.m_acm = null;
            }
        }

        /// <summary>
        /// Erstellt die ACL
        /// </summary>
        public void SetACMap(ATACMap a_acm)
        {
            lock (this.m_muxAcm)
            {
                // Stored by reference. Null has the same effect as ClearACMap.
                this.m_acm = a_acm;
            }
        }


        /// <summary>
        /// Entfernt das Recht aus der ACL
        /// </summary>
        public void RemoveRight(string aRight)
        {
            lock (this.m_muxAcm)
            {
                // Without an ACL there is nothing to remove, so no empty map is created here.
                if (m_acm == null)
                {
                    return;
                }
                m_acm.Remove(aRight);
            }
        }

        /// <summary>
        /// Fügt einer bestehenden ACL am Schluß diesen Eintag hinzu.
        /// </summary>
        /// <param name="a_right">Das zu gewährende/verweigernde Recht.</param>
        /// <param name="a_id">Die User-ID oder Rolle des Rechteinhabers.</param>
        /// <param name="a_bAllowed">false, wenn das Recht verweigert werden soll, ansonsten true.</param>
        public void AddACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            // The entry is built outside the lock to keep the locked section short. A missing ACL
            // is created on demand, so m_acm is non-null after this call.
            var ace = new ATACEntry(a_id, a_bAllowed);

            lock (this.m_muxAcm)
            {
                if (m_acm == null)
                {
                    m_acm = new ATACMap();
                }
                // The entry is appended to the list GetExisting returns for a_right. InsertACE
                // puts it at the front instead.
                var l = m_acm.GetExisting(a_right);
                l.Add(ace);
            }
        }

        /// <summary>
        /// Fügt einer bestehenden ACL an erster Stelle diesen Eintag hinzu.
        /// </summary>
        /// <param name="a_right">Das zu gewährende/verweigernde Recht.</param>
        /// <param name="a_id">Die User-ID oder Rolle des Rechteinhabers.</param>
        /// <param name="a_bAllowed">false, wenn das Recht verweigert werden soll, ansonsten true.</param>
        public void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            var ace = new ATACEntry(a_id, a_bAllowed);

            lock (this.m_muxAcm)
            {
                if (m_acm == null)
                {
                    m_acm = new ATACMap();
                }
                var l = m_acm.GetExisting(a_right);
                // Same as AddACE, except that the new entry goes to the front of the right's list.
                l.Insert(ace);
            }
        }

        /// <summary>
        /// Löscht den gesamten Berechtigungs-Cache.
        /// </summary>
        internal void ClearAccessCheckCache()
        {
            lock (this.m_cache)
            {
                // Only the entries are removed. User, role parent and timestamp stay, so the next
                // check does not see a change of user and does not refill the whole cache.
                this.m_cache.Clear();
            }
        }

        /// <summary>
        /// Stellt fest, ob der User, der das Token repräsentiert, in
        /// a_right einen Privilege-Eintrag hat.
        /// Falls kein Privilege-Eintrag vorhanden ist, wird eine ACL- und eine RoleAcl-Prüfung gemacht.
        /// aRightAttributes muss nicht angegeben werden, wenn sicher ist, dass a_right ein bekanntes Recht ist.
        /// </summary>
        private bool Priv_AccessCheck(ATSecurityAccessToken a_enquirerAccessToken, string a_right, Hashtable a_rightAttributes, ATGuid a_roleParent, bool a_ignoreObjectCache, out bool a_deniedInAcl)
        {
            // Order of evaluation: unknown right gives false, then privilege bits grant, then the
            // object ACL, then the role ACL only when the ACL is undecided and a role parent is
            // given. Manager results: 0 undecided, -1 denied, above 0 allowed. a_deniedInAcl
            // reports only the object ACL's -1, never a role ACL result.
            a_deniedInAcl = false;
            ATSecurityManager SM = ATSecurityManager.Instance;
            int l_rc = 0; // undecided

            ATRightAttribute l_rightAttr = null;
            // A null attribute table or a right missing from it yields false with a_deniedInAcl
            // still false. Callers then continue with their next step instead of stopping as for a
            // denial.
            if (a_rightAttributes != null)
            {
                l_rightAttr = a_rightAttributes[a_right] as ATRightAttribute;
                if (l_rightAttr == null)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // user PrivilegTokenImpl auswerten
            if (SM.Acc_CheckPrivileges(a_enquirerAccessToken, l_rightAttr.TopOverridenRight.PrivilegeBits))
            {
                return true;
            }

            // Falls kein Privilege-Eintrag vorhanden ist, wird eine ACL- und eine RoleAcl-Prüfung gemacht.
            long l_ridx = 0;
            if (!a_ignoreObjectCache)
            {
                if (m_bCacheEnabled)
                {
                    lock (this.m_cache)
                    {
                        // The flag is tested again after taking the lock because CacheEnabled can
                        // switch it off and clear the cache between the first test and the lock.
                        if (!a_ignoreObjectCache)
                        {
                            if (m_bCacheEnabled)
                            {
                                // The cache holds answers for one user and one role parent at a
                                // time. In FullContentPerUser mode a change evaluates every right
                                // at once; other modes only record the new identity and fill
                                // entries one by one.
                                if (this.m_cacheUserGuid != a_enquirerAccessToken.ClientUserID
                                    ||
                                    this.m_cacheRoleParent != a_roleParent
                                    ||
                                    SM.Acc_IsCacheOutOfDate(this.m_cacheDateTime))
                                {
                                    // Security object cache
                                    this.m_cache.Clear();
                                    // Falls die Mode-Einstellung einen Vollständigen Aufbau des Objekt-cache erfordert:
                                    if (m_securityCacheMode == ATSecurityManager.SecurityCacheModeEnum.FullContentPerUser)
                                    {
                                        this.Acc_FillCache(a_enquirerAccessToken, a_rightAttributes, a_roleParent);
                                    }
                                    else
                                    {
                                        this.m_cacheDateTime = DateTime.Now;
                                        this.m_cacheRoleParent = a_roleParent;
                                        this.m_cacheUserGuid = a_enquirerAccessToken.ClientUserID;
                                    }
                                }

                                bool l_hasAccess = false;
                                // A cached grant answers at once. In LessMemory mode a miss also
                                // returns false without evaluating. In the other modes only a
                                // cached denial returns false, and a miss falls through to a full
                                // evaluation.
                                bool l_found = this.m_cache.TryGetValue(a_right, out l_hasAccess);
                                if (l_found
                                    &&
                                    l_hasAccess)
                                {
                                    return true;
                                }
                                if (m_securityCacheMode == ATSecurityManager.SecurityCacheModeEnum.LessMemory || l_found)
                                {
                                    return false;
                                }
                                // cache version is retrieved before (!) the evaluation of the actual object.
                                l_ridx = this.m_cache.CacheVersion;
                            }
                        }
                    }
                }
            }

            // user ACL auswerten
            l_rc = SM.Acc_AccessCheckAcl(a_enquirerAccessToken, l_rightAttr.TopOverridenRight, this.m_acm, this.m_owner);
            // Only the manager's explicit -1 sets the flag. Undecided (0) and allowed (above 0)
            // leave it false.
            a_deniedInAcl = (l_rc == -1);

            // falls weder explizit erlaubt, noch verweigert wurde, role acl auswerten
            if (l_rc == 0 && a_roleParent != ATServices.EmptyGuid)
            {
                // The role ACL is consulted only for an undecided ACL, so an explicit ACL grant or
                // denial is never overridden through the role parent.
                l_rc = SM.Acc_AccessCheckRole(a_enquirerAccessToken, l_rightAttr.TopOverridenRight, this.m_owner, a_roleParent);
            }

            // cache updaten falls erlaubt
            if (!a_ignoreObjectCache)
            {
                if (m_bCacheEnabled)
                {
                    lock (this.m_cache)
                    {
                        // Erlaubt?
                        if (l_rc > 0)
                        {
                            // Both grants and denials are stored under the top overridden right's
                            // name, tagged with the cache version read before evaluation.
                            this.m_cache.Add(l_rightAttr.TopOverridenRight.Name, true, l_ridx);
                            return true;
                        }
                        this.m_cache.Add(l_rightAttr.TopOverridenRight.Name, false, l_ridx);
                        return false;
                    }
                }
                else
                {
                    if (l_rc > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            else
            {
                if (l_rc > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Debug text only. Fields are read without the cache lock, so values may come from
        /// different moments of a concurrent rebuild. Lines end with CR LF.
        /// </summary>
        private string Diagnostic_GetCache(string a_right)
        {
            string l_ret = "";
            char l_cr = Convert.ToChar(13);
            char l_lf = Convert.ToChar(10);
            string l_cr_lf = l_cr.ToString() + l_lf.ToString();
            l_ret += "--- Get object cache" + l_cr_lf;
            l_ret += "Object owner                         = " + this.m_owner.ToString() + l_cr_lf;
            l_ret += "Cache wurde aufgebaut für Benutzer   = " + this.m_cacheUserGuid.ToString() + l_cr_lf;
            l_ret += "Cache wurde aufgebaut für RoleParent = " + this.m_cacheRoleParent.ToString() + l_cr_lf;
            l_ret += "Cache wurde aufgebaut am: " + this.m_cacheDateTime.ToString() + l_cr_lf;
            l_ret += "Cache ist gültig: " + this.m_bCacheEnabled.ToString() + l_cr_lf;
            if (this.m_cache == null)
            {
                l_ret += "Cache ist <null>" + l_cr_lf;
                l_ret += "--- End get" + l_cr_lf + l_cr_lf;
                return l_ret;
            }

            l_ret += this.m_cache.GetDebugString(a_right);

            return l_ret;
        }

        /// <summary>
        /// Füllt den Objektberechtigungs-Cache einmalig vollständig. Ändert sich der
        /// User, der eine Berechtigung ausführen will, wird der Cache erneut ohne Würdigung
        /// des anderweitigen BErechtigungsstatus im Objekt aufgebaut.
        /// Der Berechtigungsstatus wird aber nach dem 2. iterativen Testlauf in einem temporären
        /// HashSet zwischengespeichert und schließlich daraus im 2. Durchlauf, der eben darauf folgt,
        /// in den Berechtigungsstatus im Objekt hineingesetzt.
        /// </summary>
        private void Acc_FillCache(ATSecurityAccessToken a_enquirerAccessToken, Hashtable a_rightAttributes, ATGuid a_roleParent)
        {
            // Monitor locks are reentrant, so this does not block when Priv_AccessCheck already
            // holds the cache lock. The identity is recorded before filling, so even the early
            // return for a null attribute table leaves the cache marked as built for this user.
            lock (this.m_cache)
            {
                // speichern, wessen Rechte jetzt im Cache sind.
                this.m_cacheUserGuid = a_enquirerAccessToken.ClientUserID;
                this.m_cacheRoleParent = a_roleParent;
                this.m_cacheDateTime = DateTime.Now;

                ATSecurityManager SM = ATSecurityManager.Instance;

                // Berechtigungscache unvollständig aufbauen. Wird das Berechtigungsset in der Mitte verändert,
                // beginne einfach von vorne (since this only happens rarely). Tatsächlich erfolgt diese Veränderung
                // nur dann, wenn ein InsertACE, RemoveRight oder ClearACMap unterhalb der Berechtigungsprüfung während
                // der Laufzeit durchgeführt wird. Natürlich ist auch ein erzwungener Cache-Clear möglich. Es werden so
                // viele Berechtigungsantworten wie möglich in den Cache abgelegt.
                bool l_redo = true;
                // Each pass evaluates every right in a_rightAttributes. Any
                // InvalidOperationException during a pass empties the cache and starts over, so a
                // partially filled cache is never kept.
                while (l_redo)
                {
                    l_redo = false;

                    Hashtable l_hashtable = a_rightAttributes;
                    if (l_hashtable == null)
                    {
                        return;
                    }

                    // Sammelt alle abzufragenden Rechtebits auf. Sind sie schon im Cache vorhanden ?
                    ATSearchListString l_doneAttr = new ATSearchListString();
                    try
                    {
                        // Rights come in hashtable order, so a right may be seen before or after
                        // its top overridden right. l_doneAttr keeps each name evaluated at most
                        // once per pass.
                        foreach (ATRightAttribute l_rightAttr in l_hashtable.Values)
                        {
                            if (l_doneAttr.Contains(l_rightAttr.Name) == false)
                            {
                                int l_rc;
                                // When the top overridden right is already decided, only its grant
                                // is copied to this right. A denial adds nothing, so a later
                                // lookup of this right misses.
                                if (l_rightAttr.Name != l_rightAttr.TopOverridenRight.Name
                                    &&
                                    l_doneAttr.Contains(l_rightAttr.TopOverridenRight.Name))
                                {
                                    bool l_hasAccess = false;
                                    if (this.m_cache.TryGetValue(l_rightAttr.TopOverridenRight.Name, out l_hasAccess)
                                        &&
                                        l_hasAccess)
                                    {
                                        this.m_cache.Add(l_rightAttr.Name, true);
                                    }
                                    l_doneAttr.Add(l_rightAttr.Name);
                                }
                                else
                                {
                                    // user ACL auswerten
                                    l_rc = SM.Acc_AccessCheckAcl(a_enquirerAccessToken, l_rightAttr.TopOverridenRight, this.m_acm, this.m_owner);

                                    // falls weder explizit erlaubt, noch verweigert wurde, role acl auswerten
                                    if (l_rc == 0 && a_roleParent != ATServices.EmptyGuid)
                                    {
                                        l_rc = SM.Acc_AccessCheckRole(a_enquirerAccessToken, l_rightAttr.TopOverridenRight, this.m_owner, a_roleParent);
                                    }

                                    // Grants are stored for both the right and its top overridden
                                    // right. Denials are only marked as done and never stored, so
                                    // during a fill an absent entry means "not granted".
                                    if (l_rc > 0)
                                    {
                                        this.m_cache.Add(l_rightAttr.Name, true);
                                        l_doneAttr.Add(l_rightAttr.Name);
                                        if (l_rightAttr.Name != l_rightAttr.TopOverridenRight.Name)
                                        {
                                            this.m_cache.Add(l_rightAttr.TopOverridenRight.Name, true);
                                            l_doneAttr.Add(l_rightAttr.TopOverridenRight.Name);
                                        }
                                    }
                                    else
                                    {
                                        l_doneAttr.Add(l_rightAttr.Name);
                                        if (l_rightAttr.Name != l_rightAttr.TopOverridenRight.Name)
                                        {
                                            l_doneAttr.Add(l_rightAttr.TopOverridenRight.Name);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        /* "Collection was modified after the enumerator was instantiated." */
                        l_redo = true; // just redo ...
                        this.m_cache.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Serialisierungsserver
        /// </summary>
        public void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
        {
            // Only owner, ACL and the enabled flag carry real values. The cache and its identity
            // fields are written as empty placeholders, and the cache mode is not written at all,
            // so a deserialized object always starts with an empty cache.
            a_info.AddValue("m_owner", m_owner);

            lock (this.m_muxAcm)
            {
                a_info.AddValue("m_acm", m_acm);
            }

            // reset the security object cache.
            lock (this.m_cache)
            {
                a_info.AddValue("m_bCacheEnabled", this.m_bCacheEnabled);
                a_info.AddValue("m_cache", null);
                a_info.AddValue("m_cacheUserGuid", ATServices.EmptyGuid);
                a_info.AddValue("m_cacheRoleParent", ATServices.EmptyGuid);
                a_info.AddValue("m_cacheDateTime", DateTime.MinValue);
            }
        }

        /// <summary>
        /// Serialisierungsserver
        /// </summary>
        public void SetObjectData(SerializationInfo a_info, StreamingContext a_context)
        {
            // The owner is taken as stored, without the empty-guid fallback of the constructors.
            this.m_owner = (ATGuid)a_info.GetValue("m_owner", typeof(ATGuid));
            this.m_acm = (ATACMap)a_info.GetValue("m_acm", typeof(ATACMap));

            // Reset the security object cache to the startup values.
            this.m_cache = new ATSecCacheResource();
            this.m_cacheDateTime = DateTime.MinValue;
            this.m_cacheUserGuid = ATServices.EmptyGuid;
            this.m_cacheRoleParent = ATServices.EmptyGuid;
            // The mode comes from the current security manager, not from the stream.
            this.m_securityCacheMode = ATSecurityManager.Instance.SecurityCacheMode;

            try
            {
                // GetBoolean throws when the entry is absent. Streams without it load with caching
                // off.
                this.m_bCacheEnabled = a_info.GetBoolean("m_bCacheEnabled");
            }
            catch
            {
                this.m_bCacheEnabled = false;
            }
        }

        /// <summary>
        /// Zum Erzeugen eines Security-Objects aus einem String: [Owner Guid] +
        /// [optional: ":" + Binär oder XML verschlüsselte ACL]
        /// a_s        An string.
        /// R/ Eine neue Instanz.
        /// </summary>
        public static ATSecuredObjectImpl Parse(string a_s)
        {
            // Format is owner guid, optionally followed by ":" and the ACL binary string. Null or
            // empty input gives a default object owned by the system guid with no ACL.
            if (string.IsNullOrEmpty(a_s))
            {
                return new ATSecuredObjectImpl();
            }

            // Splitting into at most two parts keeps any further ':' inside the ACL string.
            string[] l_s = a_s.Split(new char[] { ':' }, 2);
            if (l_s == null || l_s.Length == 0)
            {
                return new ATSecuredObjectImpl();
            }

            // get owner
            ATGuid l_owner;
            try
            {
                // An unparsable owner discards the whole string, ACL included, and returns the
                // default object.
                l_owner = ATGuid.Parse(l_s[0]);
            }
            catch (Exception)
            {
                return new ATSecuredObjectImpl();
            }

            // get acm
            ATACMap l_acm = null; // ACM brauch nicht immer übergeben werden
            try
            {
                // A missing or empty ACL part, a failed deserialization or an object that is not
                // an ATACMap all leave the ACL null. The owner is still kept.
                if (l_s.Length == 2 && l_s[1].Length > 0)
                {
                    object l_o = ATSerialisationServices.FromBinaryString(l_s[1], new StreamingContext());
                    ATACMap l_t = l_o as ATACMap;
                    if (l_t != null)
                    {
                        l_acm = l_t;
                    }
                }
            }
            catch (Exception)
            {
            }

            // An empty guid parsed from the string ends up as the system guid through this
            // constructor.
            return new ATSecuredObjectImpl(l_owner, l_acm);
        }

        /// <summary>
        /// Erstellt einen String der das Objekt vollständig repräsentiert: [Owner Guid] + ":" + ACM Binary-String.
        /// R/ Das Objekt als String.
        /// </summary>
        public override string ToString()
        {
            // Inverse of Parse. A null ACL and an empty map both produce just the owner guid, so
            // after a round trip an empty map comes back as null.
            string l_ret = m_owner.ToString();
            if ((m_acm != null) && (!m_acm.IsEmpty()))
            {
                string l_s = ATSerialisationServices.ToBinaryString(m_acm, new StreamingContext());
                l_ret += ":" + l_s;
            }
            return l_ret;
        }

        /// <summary>
        /// Gibt true zurück, wenn der Anwender die angegebene Berechtigung auf diesem Objekt hat.
        /// </summary>
        /// <param name="aRight">Das fraglige Recht</param>
        /// <param name="aRightAttributes">Das BErechtigungs-Set zum Rechtetyp des Objekts.
        /// Ist hier null angegeben, so wird die ACL deaktiviert.</param>
        /// <param name="aRoleParent">Der RoleParent, der über die RoleAcl für ein rolebasiertes Recht ausgewertet werden soll</param>
        /// <param name="aIsInPrivateContainer">true, wenn das aktuelle Objekt in einem private-Container liegt, ansonsten false.</param>
        /// <returns>Das Ergebnis der Prüfung (true=Erlaubt; false=Nicht Erlaubt).</returns>
        public bool HasAccess(string aRight, Hashtable aRightAttributes, ATGuid aRoleParent, bool aIsInPrivateContainer)
        {
            // get ATAuthenticationServices
            ATSecurityAccessToken l_enquirerAccessToken = null;
            // A missing token, or any exception while fetching it, denies access.
            try
            {
                l_enquirerAccessToken = ATAuthenticationServices.SecurityAccessToken;
                if (l_enquirerAccessToken == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            // system hat immer zugriff
            if (l_enquirerAccessToken.IsSystem)
            {
                return true;
            }

            // Web users get access only to objects they own. No ACL, privilege or relationship
            // check is made for them.
            if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.WebUser)
            {
                if (l_enquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
                return false;
            }

            // External federation users who own the object are allowed at once; others continue
            // through the normal checks. The empty-guid test keeps an external user without an ID
            // from matching an empty owner.
            if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
            {
                if (!l_enquirerAccessToken.ClientUserID.IsEmptyGuid && l_enquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
            }

            // 1) Direkt auf das Objekt zugreifen (VIP-Check)
            try
            {
                // Direct check with the caller's role parent, bypassing the object cache.
                // Exceptions are swallowed here, and the relationship checks below still run.
                bool l_test = false;
                if (Priv_AccessCheck(l_enquirerAccessToken, aRight, aRightAttributes, aRoleParent, true, out l_test))
                {
                    return true;
                }

                // Only an explicit object-ACL denial ends the check here. A role ACL refusal, an
                // undecided ACL or an unknown right fall through.
                if (l_test)
                {
                    return false; // Nicht drüber einsehen, weil im Acl oder Role-Acl das Recht verweigert wurde.
                }
            }
            catch
            {
            }

            // Falls das zu prüfende Objekt im einem Privaten Container liegt können alle folgenden 3 Prüfungen, die sich auf den Eigentümer des Objektes beziehen,
            // von vornherein verworfen werden, da solche Objekte, auf das Ende der Prüfung, auch Eigentümer-ungebunden verworfen werden müssen.
            if (aIsInPrivateContainer)
            {
                return false;
            }

            // Falls kein Roleparent gegeben ist, muss noch ein weiteres Mal geprüft werden, und zwar anhand der Relationshipregeln zwischen Owner
            // und aClientUserId. Es ist dabei unerlässlich, dass das Recht des Role-Parents in der Role-acl mit Defaultmode verwendet wird.
            try
            {
                ATGuid l_defaultRoleParent;
                bool l_vip;
                bool l_contactIsInRoleHolder;
                bool l_checkFederationExtUser;
                ATUserRelationshipMode ownerRelationshipMode;
                bool contactIsBlocked;

                // When the relationship lookup fails, normal, internal and administrator callers
                // are still allowed if IsFedExtUserCreated reports true for the owner. Everyone
                // else is denied. The cast throws if the user manager lacks that interface, and
                // the surrounding catch turns that into a denial.
                if (!GetDefaultRoleParentGuidV6(l_enquirerAccessToken, out l_defaultRoleParent, out l_vip, out l_contactIsInRoleHolder, out l_checkFederationExtUser, out ownerRelationshipMode, out contactIsBlocked))
                {
                    if (l_checkFederationExtUser)
                    {
                        if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.NormalUser
                            || l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.InternalUser
                            || l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.Administrator)
                        {
                            if (((IATFederationExtUserManager)UserManager).IsFedExtUserCreated(m_owner))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }

                // Protected owners and blocked contacts use Mode1, which stops non-VIP contacts in
                // the owner's role holder. Every other relationship uses Mode2.
                if (ownerRelationshipMode == ATUserRelationshipMode.Protected || contactIsBlocked)
                {
                    return this.HasAccessMode1_AllowIncreaseAndDecrease(l_enquirerAccessToken, aRight, aRightAttributes, l_defaultRoleParent, l_vip, l_contactIsInRoleHolder);
                }
                else
                {
                    return this.HasAccessMode2_AllowIncrease(l_enquirerAccessToken, aRight, aRightAttributes, l_defaultRoleParent, l_vip, l_contactIsInRoleHolder);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn der Anwender die angegebene Berechtigung auf diesem Objekt hat.
        /// </summary>
        /// <param name="aRight">Das fraglige Recht</param>
        /// <param name="aClassType">Der zu Prüfende Klassentyp.</param>
        /// <param name="aRoleParent">Der RoleParent, der über die RoleAcl für ein rolebasiertes Recht ausgewertet werden soll</param>
        /// <param name="aIsInPrivateContainer">true, wenn das aktuelle Objekt in einem private-Container liegt, ansonsten false.</param>
        /// <returns>Das Ergebnis der Prüfung (true=Erlaubt; false=Nicht Erlaubt).</returns>
        public bool HasAccess(string aRight, Type aClassType, ATGuid aRoleParent, bool aIsInPrivateContainer)
        {
            // get ATAuthenticationServices
            ATSecurityAccessToken l_enquirerAccessToken = null;
            try
            {
                l_enquirerAccessToken = ATAuthenticationServices.SecurityAccessToken;
                if (l_enquirerAccessToken == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            // system hat immer zugriff
            if (l_enquirerAccessToken.IsSystem)
            {
                return true;
            }

            if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.WebUser)
            {
                if (l_enquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
                return false;
            }

            if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
            {
                if (!l_enquirerAccessToken.ClientUserID.IsEmptyGuid && l_enquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
            }

            // If the attribute table cannot be obtained it stays null. Every right-based check
            // then answers false, leaving only the system, owner and federation shortcuts to grant
            // access. From here on the sequence matches the Hashtable overload.
            Hashtable l_rightAttributes = null;
            try
            {
                l_rightAttributes = ATSecurityManager.Instance.Acc_GetRightAttributes(aClassType);
            }
            catch
            {
            }

            // 1) Direkt auf das Objekt zugreifen (VIP-Check)
            try
            {
                bool l_test = false;
                if (Priv_AccessCheck(l_enquirerAccessToken, aRight, l_rightAttributes, aRoleParent, true, out l_test))
                {
                    return true;
                }

                if (l_test)
                {
                    return false; // Nicht drüber einsehen, weil im Acl oder Role-Acl das Recht verweigert wurde.
                }
            }
            catch
            {
            }

            // Falls das zu prüfende Objekt im einem Privaten Container liegt können alle folgenden 3 Prüfungen, die sich auf den Eigentümer des Objektes beziehen,
            // von vornherein verworfen werden, da solche Objekte, auf das Ende der Prüfung, auch Eigentümer-ungebunden verworfen werden müssen.
            if (aIsInPrivateContainer)
            {
                return false;
            }

            // Falls kein Roleparent gegeben ist, muss noch ein weiteres Mal geprüft werden, und zwar anhand der Relationshipregeln zwischen Owner
            // und aClientUserId. Es ist dabei unerlässlich, dass das Recht des Role-Parents in der Role-acl mit Defaultmode verwendet wird.
            try
            {
                ATGuid l_defaultRoleParent;
                bool l_vip;
                bool l_contactIsInRoleHolder;
                bool l_checkFederationExtUser;
                ATUserRelationshipMode ownerRelationshipMode;
                bool contactIsBlocked;

                if (!GetDefaultRoleParentGuidV6(l_enquirerAccessToken, out l_defaultRoleParent, out l_vip, out l_contactIsInRoleHolder, out l_checkFederationExtUser, out ownerRelationshipMode, out contactIsBlocked))
                {
                    if (l_checkFederationExtUser)
                    {
                        if (l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.NormalUser
                            || l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.InternalUser
                            || l_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.Administrator)
                        {
                            if (((IATFederationExtUserManager)UserManager).IsFedExtUserCreated(m_owner))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }


                if (ownerRelationshipMode == ATUserRelationshipMode.Protected || contactIsBlocked)
                {
                    return this.HasAccessMode1_AllowIncreaseAndDecrease(l_enquirerAccessToken, aRight, l_rightAttributes, l_defaultRoleParent, l_vip, l_contactIsInRoleHolder);
                }
                else
                {
                    return this.HasAccessMode2_AllowIncrease(l_enquirerAccessToken, aRight, l_rightAttributes, l_defaultRoleParent, l_vip, l_contactIsInRoleHolder);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Vereinfachter Berechtigungsablauf, der nur nach einem Relationshipzugriff, nicht nach Gruppenzugriff stattfindet. Es wird AI/AD erlaubt (new2014).
        /// </summary>
        private bool HasAccessMode1_AllowIncreaseAndDecrease(ATSecurityAccessToken aEnquirerAccessToken, string aRight, Hashtable aRightAttributes, ATGuid aGuidDefaultRoleParent, bool aVip, bool aIsContactInRoleHolder)
        {
            // VIP contacts in the owner's role holder are denied, and other VIPs get only the
            // default-role-parent check. Non-VIP contacts in the role holder are denied too.
            // Everyone else gets the direct check, stops on an explicit ACL denial, and then,
            // unless external or anonymous, the owner's teams.
            try
            {
                // 3) Der Ablauf unterscheidet sich nun je nach relationship

                // a) VIP?
                if (aVip)  // Wenn ich nicht im Adressbuch bin
                {
                    if (aIsContactInRoleHolder)
                    {
                        // b.0) Falls der Kontakt im Role-Holder der Kontaktbeziehungdefinition ist (in der Gruppe 'xbuddies'), wird das Voruptdate des Rollenrechts
                        // des Ownerkontakts ausgewertet, hier im VIP-Fall 
                        // kein Stop hier, wir prüfen anschliessend Team-Access, die je nach below Server-Switch stattfindet oder nicht
                        return false;
                    }
                    else
                    {
                        // b.1) Role-Parent-Mechanismus prüfen falls nicht zuvor mit return true; oben herausgesprungen wurde
                        bool l_deniedInAcl;
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRight, aRightAttributes, aGuidDefaultRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }
                        // kein weiterer team-zugriff, wir sind im VIP-Fall
                        return false;
                    }
                }
                // b.1) Wir sind kein VIP, befinden uns also im Adressbuch des Anderen

                // b.2) Falls der Kontakt im Role-Holder der Kontaktbeziehungdefinition ist (in der Gruppe 'xbuddies'), wird das Voruptdate des Rollenrechts
                // des Ownerkontakts ausgewertet, hier im Privat-Fall 
                if (aIsContactInRoleHolder)
                {
                    // kein Stop hier, wir prüfen anschliessend Team-Access, die je nach below Server-Switch stattfindet oder nicht
                    return false;
                }
                // b.3) Die Kontaktbeziehung zwischen Eigentümer des Objekts und dem Benutzer, der auf das Objekt zugreifen will (der Antragsteller oder Kontakt), ist per Voreinstellung in Mode-1
                // Dies bedeutet, dass geerbte Rechte erhöht und abgesenkt werden dürfen, nicht jedoch spezifische Rechte.

                // b.3.1) Hier müssen wir komplett die Rechte durchprüfen, und zwar auch spezifisch.
                bool l_deniedInAclExt;
                if (this.Priv_AccessCheck(aEnquirerAccessToken, aRight, aRightAttributes, aGuidDefaultRoleParent, true, out l_deniedInAclExt)) // VIP = true !!!!
                {
                    return true;
                }

                // Falls im Acl die Zugriffsverweigerung auf das Objekt formuliert wurde, ist selbst bei Mecha nicht mehr zutreffend
                // und das Rollenrecht & die Teamberechtigung ist irrelevant.                    
                if (l_deniedInAclExt)
                {
                    return false;
                }

                // b.3.2) Teamrecht zählt nicht nach Mode 1 und 2, falls der Server so konfiguriert ist 05.02.2014
                if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
                {
                    return false;
                }
                // Anonymous callers, like external federation users, never get team-based access.
                if (aEnquirerAccessToken.IsAnonym)
                {
                    return false;
                }

                // b.3.3) Wir prüfen mode rights auf Inhaberschaft des Teams und ggf, danach das role-acl der Team-Holder                    
                if (this.Priv_AccessCheckTeam(aEnquirerAccessToken, aRight, aRightAttributes))
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Vereinfachter Berechtigungsablauf, der nur nach einem Relationshipzugriff, nicht nach Gruppenzugriff stattfindet. Es wird AI erlaubt (ClientServer).
        /// </summary>
        private bool HasAccessMode2_AllowIncrease(ATSecurityAccessToken aEnquirerAccessToken, string aRight, Hashtable aRightAttributes, ATGuid aGuidDefaultRoleParent, bool aVip, bool aIsContactInRoleHolder)
        {
            // Same flow as Mode1, except that a non-VIP contact in the owner's role holder is not
            // stopped early and goes through the full check and the team check.
            try
            {
                // 3) Der Ablauf unterscheidet sich nun je nach relationship

                // a) VIP?
                if (aVip)  // Wenn ich nicht im Adressbuch bin
                {
                    if (aIsContactInRoleHolder)
                    {
                        // b.0) Falls der Kontakt im Role-Holder der Kontaktbeziehungdefinition ist (in der Gruppe 'xbuddies'), wird das Voruptdate des Rollenrechts
                        // des Ownerkontakts ausgewertet, hier im VIP-Fall 
                        // kein Stop hier, wir prüfen anschliessend Team-Access, die je nach below Server-Switch stattfindet oder nicht
                        return false;
                    }
                    else
                    {
                        // b.1) Role-Parent-Mechanismus prüfen falls nicht zuvor mit return true; oben herausgesprungen wurde
                        bool l_deniedInAcl;
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRight, aRightAttributes, aGuidDefaultRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }
                        // kein weiterer team-zugriff, wir sind im VIP-Fall
                        return false;
                    }
                }
                // b.1) Wir sind kein VIP, befinden uns also im Adressbuch des Anderen

                // b.3.1) Hier müssen wir komplett die Rechte durchprüfen, und zwar auch spezifisch.
                bool l_deniedInAclExt;
                if (this.Priv_AccessCheck(aEnquirerAccessToken, aRight, aRightAttributes, aGuidDefaultRoleParent, true, out l_deniedInAclExt)) // VIP = true !!!!
                {
                    return true;
                }

                // Falls im Acl die Zugriffsverweigerung auf das Objekt formuliert wurde, ist selbst bei Mecha nicht mehr zutreffend
                // und das Rollenrecht & die Teamberechtigung ist irrelevant.                    
                if (l_deniedInAclExt)
                {
                    return false;
                }

                // b.3.2) Teamrecht zählt nicht nach Mode 1 und 2, falls der Server so konfiguriert ist 05.02.2014
                if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
                {
                    return false;
                }
                if (aEnquirerAccessToken.IsAnonym)
                {
                    return false;
                }

                // b.3.3) Wir prüfen mode rights auf Inhaberschaft des Teams und ggf, danach das role-acl der Team-Holder                    
                if (this.Priv_AccessCheckTeam(aEnquirerAccessToken, aRight, aRightAttributes))
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Variant for a token the caller already has. The overload below fetches the current one.
        /// </summary>
        internal bool HasDefaultRelationship(ATSecurityAccessToken aEnquirerAccessToken, string aRelationshipRight, Type aClassType, ATGuid aRoleParentGuid)
        {
            return Priv_HasDefaultRelationship(aEnquirerAccessToken, aRelationshipRight, aClassType, aRoleParentGuid);
        }

        internal bool HasDefaultRelationship(string aRelationshipRight, Type aClassType, ATGuid aRoleParent)
        {
            // A missing token, or any exception while fetching it, yields false.
            ATSecurityAccessToken l_enquirerAccessToken = null;
            try
            {
                l_enquirerAccessToken = ATAuthenticationServices.SecurityAccessToken;
                if (l_enquirerAccessToken == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return Priv_HasDefaultRelationship(l_enquirerAccessToken, aRelationshipRight, aClassType, aRoleParent);
        }

        /// <summary>
        /// Unlike HasAccess, there is no direct check with the object's own role parent and no
        /// private-container rule. The verdict comes from the default relationship role parent and,
        /// for non-VIP contacts, the owner's teams.
        /// </summary>
        private bool Priv_HasDefaultRelationship(ATSecurityAccessToken aEnquirerAccessToken, string aRelationshipRight, Type aClassType, ATGuid aRoleParentGuid)
        {
            // target object owner has no client
            if (aEnquirerAccessToken == null)
            {
                return false;
            }

            // system hat immer zugriff
            if (aEnquirerAccessToken.IsSystem)
            {
                return true;
            }

            if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.WebUser)
            {
                // Unlike HasAccess, an empty client ID never matches here, even when the owner is
                // empty.
                if (!aEnquirerAccessToken.ClientUserID.IsEmptyGuid && aEnquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
                return false;
            }

            if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
            {
                if (!aEnquirerAccessToken.ClientUserID.IsEmptyGuid && aEnquirerAccessToken.ClientUserID == m_owner)
                {
                    return true;
                }
            }

            Hashtable l_rightAttributes = null;
            try
            {
                // A failed lookup leaves the table null, so every right-based check below answers
                // false.
                l_rightAttributes = ATSecurityManager.Instance.Acc_GetRightAttributes(aClassType);
            }
            catch
            {
            }

            // 2) aClientUserId über RoleAcl prüfen
            try
            {
                ATGuid l_defaultRelationshipRoleParent;
                bool l_vip;
                bool l_contactIsInRoleHolder;
                bool l_checkFederationExtUser;
                ATUserRelationshipMode ownerRelationshipMode;
                bool contactIsBlocked;

                if (!GetDefaultRoleParentGuidV6(aEnquirerAccessToken, out l_defaultRelationshipRoleParent, out l_vip, out l_contactIsInRoleHolder, out l_checkFederationExtUser, out ownerRelationshipMode, out contactIsBlocked))
                {
                    if (l_checkFederationExtUser)
                    {
                        if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.NormalUser
                            || aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.InternalUser
                            || aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.Administrator)
                        {
                            if (((IATFederationExtUserManager)UserManager).IsFedExtUserCreated(m_owner))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }

                bool l_deniedInAcl;
                if (ownerRelationshipMode == ATUserRelationshipMode.Protected || contactIsBlocked)
                {
                    // 3) Der Ablauf unterscheidet sich nun je nach relationship
                    // a) VIP?
                    if (l_vip)  // Wenn ich nicht im Adressbuch bin
                    {
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes, l_defaultRelationshipRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes, l_defaultRelationshipRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }

                        // Teamrecht zählt nur nach Mode 1 und 2, falls der Server so konfiguriert ist 05.02.2014
                        if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
                        {
                            return false;
                        }
                        if (aEnquirerAccessToken.IsAnonym)
                        {
                            return false;
                        }

                        if (this.Priv_AccessCheckTeam(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes))
                        {
                            return true;
                        }
                        return false;
                    }
                }
                else
                {
                    // 3) Der Ablauf unterscheidet sich nun je nach relationship
                    // a) VIP?
                    if (l_vip)  // Wenn ich nicht im Adressbuch bin
                    {
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes, l_defaultRelationshipRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        if (this.Priv_AccessCheck(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes, l_defaultRelationshipRoleParent, true, out l_deniedInAcl))
                        {
                            return true;
                        }
                        // Teamrecht zählt nur nach Mode 1 und 2, falls der Server so konfiguriert ist 05.02.2014
                        if (aEnquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
                        {
                            return false;
                        }
                        if (aEnquirerAccessToken.IsAnonym)
                        {
                            return false;
                        }

                        // Wir prüfen mode rights auf Inhaberschaft des Teams und ggf, danach das role-acl der Team-Holder                    
                        if (this.Priv_AccessCheckTeam(aEnquirerAccessToken, aRelationshipRight, l_rightAttributes))
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        // Alle Übergabewerte beziehen sich auf den Eigentümer des Objektes.
        private bool GetDefaultRoleParentGuidV6(ATSecurityAccessToken a_enquirerAccessToken, out ATGuid aDefaultRoleParent, out bool aVip, out bool aIsContactInRoleHolder, out bool aCheckFederationExtUser, out ATUserRelationshipMode ownerRelationshipMode, out bool aIsContactBlocked)
        {
            // All outputs are set first, so every early return leaves empty or false values.
            // aCheckFederationExtUser becomes true only when the user-manager lookup itself fails.
            aDefaultRoleParent = ATGuid.EmptyGuid();
            aVip = false;
            aIsContactInRoleHolder = false;
            aCheckFederationExtUser = false;
            ownerRelationshipMode = (ATUserRelationshipMode)0;

            aIsContactBlocked = false;

            if (a_enquirerAccessToken == null)
            {
                return false;
            }

            // Hier wird genau dieser Benutzer ermittelt, der das Rechte-Token erstellt hat.
            ATGuid l_contactUserGuid = a_enquirerAccessToken.ClientUserID;

            // Objects owned by the system or without an owner have no relationship. Callers then
            // deny, because aCheckFederationExtUser stays false.
            if (m_owner == ATServices.UserXSSystemGuid || m_owner.IsEmptyGuid)
            {
                return false;
            }

            // System tokens have no relationship either. The public checks in this class grant
            // them access before reaching this point.
            if (a_enquirerAccessToken.IsSystem)
            {
                return false;
            }

            bool l_success = false;
            // External federation users are looked up by XMPP address with an empty contact guid;
            // everyone else by user ID with an empty address.
            if (a_enquirerAccessToken.UserType == ATSecurityAccessToken.UserTypeEnum.FederationExtUser)
            {
                string l_xmppAddress = a_enquirerAccessToken.XmppAddress;
                l_success = UserManager.RelationshipUserGetDefaultRoleParentGuidV6(m_owner, ATGuid.Empty, l_xmppAddress, out aDefaultRoleParent, out aVip, out aIsContactInRoleHolder, out ownerRelationshipMode, out aIsContactBlocked);
            }
            else
            {
                l_success = UserManager.RelationshipUserGetDefaultRoleParentGuidV6(m_owner, l_contactUserGuid, string.Empty, out aDefaultRoleParent, out aVip, out aIsContactInRoleHolder, out ownerRelationshipMode, out aIsContactBlocked);
            }

            if (!l_success)
            {
                aCheckFederationExtUser = true;
            }

            return l_success;
        }

        private bool Priv_AccessCheckTeam(ATSecurityAccessToken a_enquirerAccessToken, string a_right, Hashtable a_rightAttributes)
        {
            try
            {
                // wenn ich nicht im adressbuch bin
                if (a_enquirerAccessToken.ClientUserID == this.m_owner)
                {
                    return false; // bereits ans return ende durchgelaufen
                }

                // falls kein action type angegeben, ignoriere alle teams und
                // termine durch gleich raus hier.
                if (a_rightAttributes == null)
                {
                    return false;
                }

                // A missing key or a value of another type both give null.
                ATRightAttribute l_rightAttr = a_rightAttributes[a_right] as ATRightAttribute;

                // falls action nicht gültig, auch raus hier
                if (l_rightAttr == null)
                {
                    return false;
                }

                // Alle Teams des Eigentümers werden hier aufgelistet.
                // Für Benutzergruppen wird keine RECHTE-Abfrage anhand ihres "Roleparents" gemacht.
                // Sie wird als normales zusätzliches Rechtelement behandelt. Die privaten Container
                // kommen hier nicht an, da Container dort ja mit der Kontaktbeziehung (Mode 1 oder 2) gesteuert werden.
                System.Collections.Generic.HashSet<ATGuid> teams = UserManager.UserGetGroupMembership(this.m_owner);

                // A null result or no teams means no team access.
                if (teams == null || teams.Count == 0)
                {
                    return false;
                }

                // Each team guid serves as a role parent. Any team whose role ACL grants the right
                // is enough, so team order does not change the result.
                foreach (ATGuid team in teams)
                {
                    if (this.Priv_AccessCheckTeamRole(ATSecurityManager.Instance, a_enquirerAccessToken, l_rightAttr, this.m_owner, team))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stellt in der ACL fest, ob der Benutzer mit a_id in a_right eine Berechtigung zum Ausführen der Aktion hat
        /// (via Team). Die zusätzliche Prüfung auf Team-Zugehörigkeit ist am Server nicht erforderlich.
        /// a_right muss nicht angegeben werden, wenn sicher ist, dass a_right ein bekanntes Recht ist.
        /// <seealso cref="ATSecurityManager.Acc_AccessCheckAcl">ATSecurityManager.Acc_AccessCheckAcl</seealso>
        /// </summary>
        /// <param name="a_sm">Die Referenz auf den ASecurityManager.</param>
        /// <param name="a_enquirerAccessToken">Das benutzerspez. Rechte-Token.</param>
        /// <param name="a_rightAttr">Das Recht, das abgefragt werden soll.</param>
        /// <param name="a_objOwner">Der Eigentümer des Objektes.</param>
        /// <param name="a_roleParent">Der Container in dem das Objekt liegt. </param>
        /// <returns>true, wenn der Benutzer oder die Rolle das gewünschte Recht hat, ansonsten false.</returns>
        private bool Priv_AccessCheckTeamRole(ATSecurityManager a_sm, ATSecurityAccessToken a_enquirerAccessToken, ATRightAttribute a_rightAttr, ATGuid a_objOwner, ATGuid a_roleParent)
        {
            // An empty team guid is skipped instead of being passed on as a role parent.
            if (a_roleParent.IsEmptyGuid)
            {
                return false;
            }

            // Only the role ACL decides here; neither privilege bits nor the object's ACL are
            // checked. A denial (-1) counts the same as undecided.
            int l_rolermc = a_sm.Acc_AccessCheckRole(a_enquirerAccessToken, a_rightAttr.TopOverridenRight, a_objOwner, a_roleParent);
            if (l_rolermc > 0)
            {
                return true;
            }
            return false;
        }
    }
}
