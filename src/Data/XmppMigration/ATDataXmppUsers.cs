/*
 * Holds an in-memory lookup of users with their old and new XMPP addresses, used to map an address
 * or a user guid to its replacement address. InitFromDB reads the XMPP domain and the non-admin,
 * non-internal users from SQL Server and derives each user's converted address through a pluggable
 * converter. InitFromExtern takes the users from the caller instead. Both refill two dictionaries
 * under m_lock through InitLookup, and a failed init calls Deinit so lookups find nothing.
 * FindUserByGuid, FindUserByXmpp and FindXmppReplacement read the same dictionaries under that
 * lock. The validation methods compare the addresses stored in EfUserContact with computed or
 * loaded ones and report counts in an ATDataXmppResult.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.User;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.Data.XmppMigration
{
    /// <summary>
    /// Users (with Xmpp addresses)
    /// </summary>
    public class ATDataXmppUsers : IATDataXmppUsers
    {
        #region members

        // TAG members ////////////////////////////////////////////////////////////////////////////

        private readonly IATLog Log;

        // CONST members ///////////////////////////////////////////////////////////////////////////

        private const string ValidateXmppAddressCommand =
            @"SELECT uc.ObjectGuid, uc.XmppAddress, p.dir_Guid, p.col_calberelAtlas_user_accountName + '@' + @xmpp_domain AS XmppComputed
                                                              FROM EfUserContact AS uc, t_person AS p
                                                              WHERE uc.ObjectGuid = p.dir_Guid";

        /// <summary>
        /// Expected to return at most one row: loadXmppDomain treats zero rows as the default
        /// domain and more than one row as an error.
        /// </summary>
        private const string LoadXmppDomainCommand =
            "SELECT s.col_calberelAtlasGeneralSettings_XmppDomain FROM t_calberelAtlasGeneralSettings AS s";

        /// <summary>
        /// loadUsers reads the columns by position (0 guid, 1 account name, 2 given name, 3
        /// surname, 4 user key), so their order matters. The NOT LIKE '%true%' filters exclude
        /// users whose admin or internal flag text contains true.
        /// </summary>
        private const string LoadUserCommand =
            "SELECT dir_Guid, col_calberelAtlas_user_accountName, col_givenName, col_sn, col_calberelAtlas_user_userKey FROM t_person AS p WHERE p.col_calberelAtlas_user_isAdmin NOT like '%true%' AND p.col_calberelAtlas_user_internalUser NOT like '%true%'";

        private const string LoadUserByTempUserTableCommand =
            "SELECT * FROM #TempXphoneUser";

        private const string TempUserTable_CreateCommand =
            @"SELECT * INTO #TempXphoneUser FROM
                                                              (SELECT dir_Guid as UserGuid, col_calberelAtlas_user_accountName as UserAccount FROM t_person AS p 
                                                               WHERE p.col_calberelAtlas_user_isAdmin NOT like '%true%' AND p.col_calberelAtlas_user_internalUser NOT like '%true%') AS x";

        private const string TempUserTable_CreateIndexCommand =
            "CREATE NONCLUSTERED INDEX IdxUserGuids ON #TempXphoneUser (UserGuid)";

        private const string TempUserTable_GetIdCommand =
            "SELECT OBJECT_ID('tempdb..#TempXphoneUser')";

        private const string TempUserTable_DeleteCommand =
            "IF OBJECT_ID('tempdb..#TempXphoneUser') IS NOT NULL DROP TABLE #TempXphoneUser";

        // lookup
        private readonly object m_lock = new object();
        /// <summary>
        /// Main index, keyed by user guid, and the source for GetUsers and ToXml. InitLookup keeps
        /// a user in both dictionaries or in neither.
        /// </summary>
        private readonly Dictionary<ATGuid, ATDataXmppUser> m_usersByGuid = new Dictionary<ATGuid, ATDataXmppUser>();
        /// <summary>
        /// Keyed by each user's XmppAddressOld, so an address lookup finds the user by the address
        /// that is to be replaced.
        /// </summary>
        private readonly Dictionary<ATUri, ATDataXmppUser> m_usersByXmpp = new Dictionary<ATUri, ATDataXmppUser>();

        #endregion

        #region ctor

        /// <summary>
        /// Starts empty: lookups return null and Diagnostic reports not initialized until
        /// InitFromDB or InitFromExtern succeeds.
        /// </summary>
        public ATDataXmppUsers(IATLog a_log = null)
        {
            Log = ATLogVerifier.Verify(a_log);

            XmppDomain = string.Empty;
            XmppDomainSearch = string.Empty;
            XmppDomainSearchLower = string.Empty;
            Diagnostic = "Not initialized";
        }

        #endregion

        #region methods: common

        /// <summary>
        /// Find a Xmpp replacement if available
        /// </summary>
        /// <param name="a_xmpp"></param>
        /// <param name="a_forceSchema">When true, the old Xmpp address as uri, else the new Xmpp address as value</param>
        /// <param name="a_userGuid"></param>
        /// <returns>(found?, replacement)</returns>
        public (bool replaced, string xmpp) FindXmppReplacement(string a_xmpp, bool? a_forceSchema = null, ATGuid? a_userGuid = null)
        {
            // With a guid, the user is found by guid, and a_xmpp may be overwritten by a stored
            // address chosen by a_forceSchema. Without a guid, a_xmpp itself is looked up by
            // address.
            ATDataXmppUser foundUser = null;
            if (a_userGuid is not null)
            {
                foundUser = FindUserByGuid(a_userGuid);
                if (foundUser is not null)
                {
                    if (a_forceSchema is not null)
                    {
                        // true takes the old address in its URI form and false the new bare value.
                        // The scheme check below then picks the form of the result: for example,
                        // false gives a bare value and returns the new value.
                        a_xmpp = a_forceSchema.Value ? foundUser.XmppAddressOld.Uri : foundUser.XmppAddressNew.Value;
                    }
                    else if (!ATUri.TryParse(a_xmpp, ATUri.UriKind.AbsoluteXmppUser, out _))
                    {
                        // Without a forced schema, a guid match counts only if the given text
                        // parses as an absolute XMPP user address; otherwise the text is returned
                        // unchanged.
                        return (false, a_xmpp);
                    }
                }
            }
            else
            {
                foundUser = FindUserByXmpp(a_xmpp);
            }

            if (foundUser is not null)
            {
                // The result keeps the input's form: input with the XMPP scheme yields the new
                // URI, bare input yields the new bare value. A forced schema that contradicts the
                // input's form gives no replacement, e.g. scheme input with a_forceSchema false.
                if (a_xmpp.StartsWith(ATUri.UriSchemeXMPP))
                {
                    if (a_forceSchema ?? true)
                    {
                        return (true, foundUser.XmppAddressNew.Uri);
                    }
                }
                else if (!(a_forceSchema ?? false))
                {
                    return (true, foundUser.XmppAddressNew.Value);
                }
            }

            // Reached when no user matched or the form check refused; a_xmpp may already hold the
            // stored address chosen above.
            return (false, a_xmpp);
        }

        /// <summary>
        /// Find user with matching xmpp address
        /// </summary>
        /// <param name="a_xmpp"></param>
        /// <returns>found user or null</returns>
        public ATDataXmppUser FindUserByXmpp(string a_xmpp)
        {
            // Parsing turns the text into the ATUri key of m_usersByXmpp; text that does not parse
            // never matches.
            if (!ATUri.TryParse(a_xmpp, ATUri.UriKind.AbsoluteXmppUser, out ATUri validXmpp))
            {
                return null;
            }

            // look up in dictionary
            lock (m_lock)
            {
                if (m_usersByXmpp.TryGetValue(validXmpp, out ATDataXmppUser result))
                {
                    return result;
                }
            }

            // try xphone user const xmpp
            (ATGuid, bool)? values = ATUserCltServices.TryParseXPhoneUserConstXmpp(a_xmpp);
            // Fallback for text already in the XPhone user const form: the guid it yields is
            // looked up instead, so converted addresses also resolve. The lock is released before
            // FindUserByGuid takes it again.
            if (values != null)
            {
                return FindUserByGuid(values.Value.Item1);
            }

            return null;
        }

        /// <summary>
        /// Find user with matching user guid
        /// </summary>
        /// <param name="a_guid"></param>
        /// <returns>found user or null</returns>
        public ATDataXmppUser FindUserByGuid(object a_guid)
        {
            // Accepts ATGuid, string or Guid; any other type, and null, returns null. A boxed
            // ATGuid? with a value, as FindXmppReplacement passes, matches the ATGuid case. The
            // result of TryParse is ignored, so a string that fails to parse is still looked up
            // with whatever guid it leaves.
            ATGuid guid = new ATGuid();
            if (a_guid is ATGuid)
            {
                guid = (ATGuid)a_guid;
            }
            else if (a_guid is string)
            {
                ATGuid.TryParse((string)a_guid, out guid);
            }
            else if (a_guid is Guid)
            {
                guid = new ATGuid((Guid)a_guid);
            }
            else
            {
                return null;
            }

            // look up in dictionary
            lock (m_lock)
            {
                if (m_usersByGuid.TryGetValue(guid, out ATDataXmppUser result))
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Return all users as list
        /// </summary>
        /// <returns></returns>
        public List<ATDataXmppUser> GetUsers()
        {
            lock (m_lock)
            {
                // Copies the values under the lock, so callers enumerate a snapshot that a later
                // re-initialization cannot change.
                return m_usersByGuid.Values.ToList();
            }
        }

        /// <summary>
        /// XmppDomain
        /// </summary>
        public string XmppDomain { get; private set; }

        /// <summary>
        /// XmppDomain for searching
        /// </summary>
        public string XmppDomainSearch { get; private set; }

        /// <summary>
        /// XmppDomain for searching lowercase
        /// </summary>
        public string XmppDomainSearchLower { get; private set; }

        /// <summary>
        /// Diagnostic info about the last initialization
        /// </summary>
        public string Diagnostic { get; private set; }

        #endregion

        #region methods: init

        /// <summary>
        /// Init via method argument
        /// </summary>
        /// <param name="a_users"></param>
        /// <param name="a_xmppDomain">Xmpp domain, e.g. 'example.test'</param>
        /// <param name="a_xmppDomainSearch">Xmpp domain for search, e.g. 'example.test'</param>
        public void InitFromExtern(IEnumerable<ATDataXmppUser> a_users, string a_xmppDomain = null, string a_xmppDomainSearch = null )
        {
            // A connection is opened only when no domain is passed, to read the domain from the
            // settings table; the finally block disposes it.
            ATDataConnection connection = null;
            try
            {
                if (string.IsNullOrEmpty(a_xmppDomain))
                {
                    connection = ATDataServices.GetDBConnection("Main");
                    ATDataXmppResult rc = loadXmppDomain(connection.SqlConnection, out a_xmppDomain);
                    if (!rc.Success) throw new ATException(rc.ToString());
                }

                // InitLookup returns false if any user was skipped, for example a duplicate guid
                // or old address, and that fails the whole init. Users are loaded before the
                // domain properties are set, so on failure Deinit leaves everything empty and the
                // exception is rethrown.
                if (!InitLookup(a_users, a_reset: true)) throw new ATException("InitLookup failed");

                XmppDomain = a_xmppDomain;
                // Example: InitFromExtern(users, "example.test") sets XmppDomain and
                // XmppDomainSearch to example.test and XmppDomainSearchLower to its lowercase
                // form.
                if (string.IsNullOrEmpty(a_xmppDomainSearch))
                {
                    a_xmppDomainSearch = a_xmppDomain;
                }
                XmppDomainSearch = a_xmppDomainSearch;
                XmppDomainSearchLower = XmppDomainSearch.ToLower();
                Diagnostic = $"{nameof(InitFromExtern)}: Domain={XmppDomain}, DomainSearch={XmppDomainSearch}, Users={m_usersByGuid.Count}";
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                Deinit();
                throw;
            }
            finally
            {
                // Disposes the inner connection first and then the wrapper.
                if (connection is not null)
                {
                    connection.Connection.SafeDispose();
                }
                connection.SafeDispose();
            }
        }

        /// <summary>
        /// Init after load from database
        /// </summary>
        /// <param name="a_connection"></param>
        /// <param name="a_rollback"></param>
        /// <param name="a_convertXmpp">You can pass your own logic for converting xmpp addresses (default: <see cref="DefaultToXPhoneUserConstXmpp"/>).</param>
        public void InitFromDB(ATDataConnection a_connection = null,
                               bool a_rollback = false,
                               Func<(ATGuid, string, string), string> a_convertXmpp = null)
        {
            // Only a connection opened here is disposed in finally; a connection passed by the
            // caller stays open.
            bool ownConnection = (a_connection is null);
            try
            {
                // get connection
                if (a_connection is null)
                {
                    a_connection = ATDataServices.GetDBConnection("Main");
                }

                // load xmpp domain
                string xmppDomain;
                {
                    ATDataXmppResult rc = loadXmppDomain(a_connection.SqlConnection, out xmppDomain);
                    if (!rc.Success)
                        throw new ATException(rc.ToString());
                }

                // load users
                {
                    // a_rollback keeps the stored user key and swaps the positions of the computed
                    // and converted addresses (see loadUsers).
                    ATDataXmppResult rc = loadUsers(a_connection.SqlConnection, xmppDomain, a_rollback, a_convertXmpp, out List<ATDataXmppUser> users);
                    if (!rc.Success)
                        throw new ATException(rc.ToString());

                    // One user that cannot be added makes InitLookup return false, which aborts
                    // the init even though the other users were added.
                    if (!InitLookup(users, a_reset: true))
                        throw new ATException("InitLookup failed");
                }

                // init ok
                XmppDomain = xmppDomain;
                // In rollback, searching uses the fixed domain ucserver.local, which is also
                // loadXmppDomain's default when there is no settings row.
                XmppDomainSearch = (a_rollback ? "ucserver.local" : XmppDomain);
                XmppDomainSearchLower = XmppDomainSearch.ToLower();
                Diagnostic = $"{nameof(InitFromDB)}: Domain={XmppDomain}, DomainSearch={XmppDomainSearch}, Users={m_usersByGuid.Count}";
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                // Clears the partly filled lookup and the domain properties before rethrowing, so
                // a failed init leaves no users from the attempt.
                Deinit();
                throw;
            }
            finally
            {
                if (ownConnection)
                {
                    if (a_connection is not null)
                    {
                        a_connection.Connection.SafeDispose();
                    }
                    a_connection.SafeDispose();
                }
            }
        }

        #endregion

        #region methods: uninit

        /// <summary>
        /// Uninit
        /// </summary>
        public void Deinit()
        {
            // Passing null with reset clears both dictionaries under the lock and returns without
            // adding users.
            InitLookup(null, a_reset: true);

            XmppDomain = string.Empty;
            XmppDomainSearch = string.Empty;
            XmppDomainSearchLower = string.Empty;
            Diagnostic = "Not initialized";
        }

        #endregion

        #region methods: init lookup

        /// <summary>
        /// Fills both dictionaries under m_lock; with a_reset false, users are added to the
        /// existing entries. Null users are ignored. Returns false if any user could not be added,
        /// but keeps all the others.
        /// </summary>
        private bool InitLookup(IEnumerable<ATDataXmppUser> a_users = null, bool a_reset = true)
        {
            lock (m_lock)
            {
                // clear lookup
                if (a_reset)
                {
                    m_usersByGuid.Clear();
                    m_usersByXmpp.Clear();
                }
                if (a_users is null)
                {
                    return true;
                }

                // fill lookup
                bool res = true;
                foreach (ATDataXmppUser user in a_users)
                {
                    if (user is not null)
                    {
                        // foundGuid records whether the guid insert succeeded, so a failure on the
                        // address insert can undo it and the two dictionaries stay in step.
                        bool foundGuid = false;
                        try
                        {
                            // add user
                            m_usersByGuid.Add(user.UserGuid, user);
                            foundGuid = true;
                            // Dictionary.Add throws on a duplicate key. Example: when two users
                            // share an old address, the second is added by guid, fails here and is
                            // removed again by guid.
                            m_usersByXmpp.Add(user.XmppAddressOld, user);
                        }
                        catch
                        {
                            Log.WARNING(() => $"Invalid user {user} skipped");

                            // rollback
                            if (foundGuid)
                            {
                                m_usersByGuid.Remove(user.UserGuid);
                            }
                            res = false;
                        }
                    }
                }
                return res;
            }
        }

        #endregion

        #region methods: deserialization

        /// <summary>
        /// Serialize to xml
        /// </summary>
        public string ToXml()
        {
            // Nests each user's own XML in a Users node inside an ATDataXmppUsers node, in
            // m_usersByGuid enumeration order; only the loop over users runs under the lock.
            StringBuilder sb = new StringBuilder();
            sb.XmlAddStartNode(nameof(ATDataXmppUsers));

            sb.XmlAddStartNode("Users");
            lock (m_lock)
            {
                foreach (ATDataXmppUser user in m_usersByGuid.Values)
                {
                    sb.XmlAddXml(user.ToXml());
                }
            }
            sb.XmlAddEndNode("Users");

            sb.XmlAddEndNode(nameof(ATDataXmppUsers));
            return sb.ToString();
        }
        #endregion

        #region methods: internal

        /// <summary>
        /// Validate xmpp addresses in EfUserContact table.
        /// </summary>
        public ATDataXmppResult ValidateAllXmppAddresses(ATDataConnection a_connection = null/*current*/, bool a_abortOnFirstError = false)
        {
            // Uses XmppDomain, so a prior successful init is needed; after Deinit the empty domain
            // makes validateXmppAddressByUser return a failed result.
            bool ownConnection = (a_connection is null);
            try
            {
                if (a_connection is null)
                {
                    a_connection = ATDataServices.GetDBConnection("Main");
                }
                return validateXmppAddressByUser(a_connection.SqlConnection, XmppDomain, x =>
                {
                    if (!string.Equals(x.Item2, x.Item3, StringComparison.InvariantCultureIgnoreCase))
                    {
                        string message = $"{x.Item1}/{x.Item3}: EfUserContact.XmppAddress is different: {x.Item2}";
                        // warn, stop
                        return (message, a_abortOnFirstError);
                    }
                    // ok, continue
                    return (default, false);
                });
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                // Exceptions become a failed result here rather than propagating as in the init
                // methods.
                return new ATDataXmppResult(ex, $"{nameof(ValidateAllXmppAddresses)} failed");
            }
            finally
            {
                if (ownConnection)
                {
                    a_connection?.Connection.SafeDispose();
                    a_connection.SafeDispose();
                }
            }
        }

        /// <summary>
        /// Validate xmpp addresses in EfUserContact table.
        /// </summary>
        public ATDataXmppResult ValidateXmppAddressesByUsersLoaded(ATDataConnection a_connection = null/*current*/, bool a_abortOnFirstError = false)
        {
            bool ownConnection = (a_connection is null);
            try
            {
                if (a_connection is null)
                {
                    a_connection = ATDataServices.GetDBConnection("Main");
                }
                return validateXmppAddressByUser(a_connection.SqlConnection, XmppDomain, x =>
                {
                    // Checks against the loaded user's old address instead of the SQL-computed
                    // one; rows whose guid is not in the lookup count as OK.
                    ATDataXmppUser user = FindUserByGuid(x.Item1);
                    if (user is not null)
                    {
                        if (!string.Equals(x.Item2, user.XmppAddressOld.Value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string message = $"{user}: EfUserContact.XmppAddress is different: {x.Item2}";
                            // warn, stop
                            return (message, a_abortOnFirstError);
                        }
                    }

                    // ok, continue
                    return (default, false);
                });
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                return new ATDataXmppResult(ex, $"{nameof(ValidateXmppAddressesByUsersLoaded)} failed");
            }
            finally
            {
                if (ownConnection)
                {
                    a_connection?.Connection.SafeDispose();
                    a_connection.SafeDispose();
                }
            }
        }

        #endregion

        #region methods: xmpp conversion

        /// <summary>
        /// Default conversion of xmpp addresses
        /// </summary>
        /// <param name="a_userData">(user guid, xmpp address, user key)</param>
        public static string DefaultToXPhoneUserConstXmpp((ATGuid, string, string) a_userData)
        {
            // Converter that loadUsers uses when the caller passes none.
            return ToXPhoneUserConstXmpp_Guid(a_userData);
        }

        /// <summary>
        /// Convert to xphone user const xmpp based on the user guid
        /// </summary>
        /// <param name="a_userData">(user guid, xmpp address, user key)</param>
        /// <returns>converted xmpp or null</returns>
        public static string ToXPhoneUserConstXmpp_Guid((ATGuid, string, string) a_userData)
        {
            // A null result makes loadUsers leave the user out. That happens for an empty guid, a
            // blank address, or an address already in the const form, so a user is not converted
            // twice.
            if (a_userData.Item1.IsEmptyGuid
                || string.IsNullOrWhiteSpace(a_userData.Item2)
                || ATUserCltServices.IsXPhoneUserConstXmpp(a_userData.Item2))
            {
                return null;
            }
            // The temporary-user flag comes from the address itself and is passed on with the user
            // key.
            return ATUserCltServices.ToXPhoneUserConstXmpp(a_userData.Item1, ATUserCltServices.IsTemporaryUserXmpp(a_userData.Item2), a_userData.Item3);
        }

        #endregion

        #region methods: sql

        /// <summary>
        /// Validate xmpp addresses of all users by the given verification.
        /// </summary>
        /// <param name="a_verifyUser">(user guid, stored xmpp, computed xmpp) => (warning or null, abort?)</param>
        protected ATDataXmppResult validateXmppAddressByUser(SqlConnection a_connection, string a_xmppDomain, Func<(ATGuid, string, string), (string, bool)> a_verifyUser)
        {
            // Argument errors are returned as failed results, not thrown.
            if (a_connection is null)
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_connection == null)", null, null);
            }
            if (string.IsNullOrWhiteSpace(a_xmppDomain))
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_xmppDomain invalid)", null, null);
            }
            if (a_verifyUser is null)
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_verifyUser == null)", null, null);
            }

            SqlConnection connection = a_connection;
            SqlCommand command = null;
            SqlDataAdapter dataAdapter = null;
            DataTable table = new DataTable();
            // The domain goes in as a SQL parameter, and the query appends it to the account name
            // to build the computed address.
            SqlParameter param = new SqlParameter { ParameterName = "@xmpp_domain", Value = a_xmppDomain };
            try
            {
                command = new SqlCommand(ValidateXmppAddressCommand, connection);
                command.Parameters.Add(param);
                dataAdapter = new SqlDataAdapter(command);
                dataAdapter.Fill(table);

                int countOk = 0;
                int countNok = 0;
                foreach (DataRow row in table.Rows)
                {
                    // Reads columns by position: 0 guid, 1 stored EfUserContact address, 3
                    // computed address; column 2 is not read. A DBNull address is not a string, so
                    // 'as string' gives null, which becomes "".
                    ATGuid userGuid = new ATGuid((Guid)row[0]);
                    string xmppStored = row[1] as string ?? "";
                    string xmppComputed = row[3] as string ?? "";
                    (string, bool) verified = a_verifyUser((userGuid, xmppStored, xmppComputed));
                    // A null message means the row passed; otherwise the message is logged, and
                    // the bool decides whether to stop.
                    if (verified.Item1 is null)
                    {
                        countOk++;
                    }
                    else
                    {
                        countNok++;
                        Log.WARNING(verified.Item1);
                        if (verified.Item2)
                        {
                            // On abort the result carries the failing message and the count of
                            // rows that passed so far.
                            return new ATDataXmppResult(false, $"{nameof(validateXmppAddressByUser)} aborted: OK={countOk}", verified.Item1, null);
                        }
                    }
                }
                // Succeeds only when no row failed; e.g. 10 rows with 2 mismatches give OK=8,
                // NOK=2 and a failed result.
                return new ATDataXmppResult(countNok == 0, $"{nameof(validateXmppAddressByUser)}: OK={countOk}, NOK={countNok}", null, null);
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                return new ATDataXmppResult(ex, $"{nameof(validateXmppAddressByUser)} failed");
            }
            finally
            {
                command.SafeDispose();
                dataAdapter.SafeDispose();
            }
        }

        /// <summary>
        /// Load the xmpp domain from the general settings.
        /// </summary>
        private ATDataXmppResult loadXmppDomain(SqlConnection a_connection, out string a_result)
        {
            // a_result stays null on every failure path.
            a_result = null;
            if (a_connection is null)
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_connection == null)", null, null);
            }

            SqlConnection connection = a_connection;
            SqlCommand command = null;
            SqlDataAdapter dataAdapter = null;
            DataTable table = new DataTable();
            try
            {
                command = new SqlCommand(LoadXmppDomainCommand, connection);
                dataAdapter = new SqlDataAdapter(command);
                dataAdapter.Fill(table);

                int rowCount = table.Rows.Count;
                if (rowCount == 0)
                {
                    // No settings row means no configured domain, so the fixed ucserver.local is
                    // returned as a success.
                    a_result = "ucserver.local";
                    return ATDataXmppResult.SUCCEEDED;
                }
                if (rowCount > 1)
                {
                    // More than one settings row is ambiguous and fails the load.
                    return new ATDataXmppResult(false, "error: row count > 1", null, null);
                }

                DataRow row = table.Rows[0];
                object value = row[0];
                // A database NULL arrives as DBNull, not null. It passes this check, ToString
                // turns it into an empty string, and the next check rejects it.
                if (value is null)
                {
                    return new ATDataXmppResult(false, "error: unable to retrieve xmpp domain", null, null);
                }
                string xmppDomain = value.ToString();
                if (string.IsNullOrEmpty(xmppDomain))
                {
                    return new ATDataXmppResult(false, "error: xmpp domain null or empty", null, null);
                }

                a_result = xmppDomain;
                return ATDataXmppResult.SUCCEEDED;
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                return new ATDataXmppResult(ex, $"{nameof(loadXmppDomain)} failed");
            }
            finally
            {
                command.SafeDispose();
                dataAdapter.SafeDispose();
            }
        }

        /// <summary>
        /// Load all users (without admins and internal users).
        /// </summary>
        private ATDataXmppResult loadUsers(SqlConnection a_connection,
                                           string a_xmppDomain,
                                           bool a_rollback,
                                           Func<(ATGuid, string, string), string> a_convertXmpp,
                                           out List<ATDataXmppUser> a_users)
        {
            // a_users stays null on argument errors, and it is reset to null if an exception
            // occurs.
            a_users = null;
            if (a_connection is null)
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_connection == null)", null, null);
            }
            if (string.IsNullOrWhiteSpace(a_xmppDomain))
            {
                return new ATDataXmppResult(false, "error: invalid arg (a_xmppDomain invalid)", null, null);
            }
            if (a_convertXmpp is null)
            {
                // A null converter falls back to DefaultToXPhoneUserConstXmpp.
                a_convertXmpp = DefaultToXPhoneUserConstXmpp;
            }

            SqlConnection connection = a_connection;
            SqlCommand command = null;
            SqlDataAdapter dataAdapter = null;
            DataTable table = new DataTable();
            try
            {
                command = new SqlCommand(LoadUserCommand, connection);
                dataAdapter = new SqlDataAdapter(command);
                dataAdapter.Fill(table);

                a_users = new List<ATDataXmppUser>();
                foreach (DataRow row in table.AsEnumerable())
                {
                    // parse database values
                    ATGuid userGuid = new ATGuid(row.Field<Guid>(0));
                    // Field<Guid>(0) throws on a NULL guid, which fails the whole load. userName
                    // gets no default, so a NULL account name gives a computed address starting
                    // with '@'.
                    string userName = row.Field<string>(1);
                    string firstName = row.Field<string>(2) ?? string.Empty;
                    string lastName = row.Field<string>(3) ?? string.Empty;
                    string userKey = row.Field<string>(4) ?? string.Empty;
                    if (!a_rollback)
                    {
                        // Outside rollback the stored key is replaced by one built from the guid
                        // and the names; in rollback the stored key is kept.
                        userKey = ATUserCltServices.ToXPhoneUserKey(userGuid, (userName, firstName, lastName));
                    }

                    // convert xmpp
                    string xmppComputed = userName + "@" + a_xmppDomain;
                    string xmppConverted = a_convertXmpp((userGuid, xmppComputed, userKey));
                    // Users for whom the converter returns null are left out of the list and
                    // therefore out of the lookup.
                    if (xmppConverted is not null)
                    {
                        // In rollback the converted and computed addresses swap places in the
                        // third and fourth arguments; the computed address is also always passed
                        // on its own.
                        a_users.Add(new ATDataXmppUser(userGuid,
                                                       userName,
                                                       a_rollback ? xmppConverted : xmppComputed,
                                                       a_rollback ? xmppComputed : xmppConverted,
                                                       xmppComputed,
                                                       userKey,
                                                       firstName,
                                                       lastName));
                    }
                }
                return ATDataXmppResult.SUCCEEDED;
            }
            catch (Exception ex)
            {
                Log.ERROR(ex);
                // Discards a partly filled list, so callers get no partial result.
                a_users = null;
                return new ATDataXmppResult(ex, $"{nameof(loadUsers)} failed");
            }
            finally
            {
                command.SafeDispose();
                dataAdapter.SafeDispose();
            }
        }

        #endregion
    }
}
