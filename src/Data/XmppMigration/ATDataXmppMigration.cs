/*
 * Rewrites stored user keys and XMPP addresses in several SQL tables inside one transaction,
 * mapping old values to new ones through an IATDataXmppUsers lookup. Init binds a connection and a
 * user set. Migrate then builds one ATDataXmppQuery per table, keeps those whose MigrationType
 * matches the filter, and runs them in a fixed order on a single SqlTransaction. Each query runs
 * its SELECT and passes every row to a callback, which returns either no command or a
 * parameterized UPDATE. The transaction is committed only when the run succeeds and writing is
 * requested; otherwise it is rolled back, so a run with writing turned off is a dry run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;

namespace CALBEREL.Atlas.Data.XmppMigration;

public sealed class ATDataXmppMigration : IDisposable
{
    #region constant data

    /// <summary>
    /// The conference callback matches these exactly and case-sensitively. A row that passes the
    /// broader LIKE '%xphone%' filter, such as one whose type is "xphone" in lower case, is
    /// therefore left unchanged.
    /// </summary>
    private static readonly string[] ConferenceMemberTypes = new[] { "XPhone", "XPhoneOwner", "XPhoneModerator" };
    private static readonly string[] ConferenceMemberTables = new[] { "ConferenceMember" };
    public static readonly string[] IMMemberTables = new[] { "IMMember" };
    /// <summary>
    /// The callbacks read select columns by position, so the column order of each SELECT here must
    /// stay in step with the ordinals used in its create...Query method.
    /// </summary>
    public const string PersonSelect = $"SELECT p.dir_Guid, p.col_calberelAtlas_user_userKey FROM t_person AS p";
    public const string PersonUpdate = $"UPDATE t_person SET col_calberelAtlas_user_userKey = @paramUserKey WHERE dir_Guid = @paramUserGuid";
    public const string ConferenceMemberSelect = $@"SELECT cm.MemberGuid, cm.UserType, cm.UserId, cm.XpXmppAddress, cm.DisplayName
                                                        FROM ConferenceMember AS cm WHERE LOWER(cm.UserType) LIKE '%xphone%'";
    public const string ConferenceMemberUpdate = $"UPDATE ConferenceMember SET UserId = @paramUserId, XpXmppAddress = @paramXmpp WHERE MemberGuid = @paramMemberGuid";
    /// <summary>
    /// Rows come newest LastAccess first. The first row for a given hash and replacement address
    /// keeps that pair, and each later row with the same pair is treated as a duplicate and given a
    /// rebuilt address.
    /// </summary>
    public const string IMMemberSelect = $"SELECT imm.MemberID, imm.MemberHash, imm.MemberAddr FROM IMMember AS imm ORDER BY imm.LastAccess DESC";
    public const string IMMemberUpdate = $"UPDATE IMMember SET MemberAddr = @paramMemberAddr WHERE MemberID = @paramMemberID";
    public const string EfUserContactSelect = $"SELECT uc.ObjectGuid, uc.XmppAddress, uc.XmppAccount FROM EfUserContact AS uc";
    public const string EfUserContactUpdate = $"UPDATE EfUserContact SET XmppAddress = @paramXmppAddress, XmppAccount = @paramXmppAccount WHERE ObjectGuid = @paramObjectGuid";
    /// <summary>
    /// The comma join with t_person keeps only entries whose FkUserProxyGuid is a known person and
    /// whose UserComId is not empty. The partner select below does the same with
    /// FkPartnerUserContact and PartnerComId.
    /// </summary>
    public const string EfJournalEntryUserSelect = $@"SELECT je.ObjectGuid, je.UserComId, je.FkUserProxyGuid, je.DisplayName 
                                                         FROM dbo.EfJournalEntry AS je, t_person AS p WHERE je.FkUserProxyGuid = p.dir_Guid AND LEN(UserComId) > 0";
    public const string EfJournalEntryUserUpdate = $"UPDATE EfJournalEntry SET UserComId = @paramUserComId WHERE ObjectGuid = @paramObjectGuid";
    public const string EfJournalEntryPartnerSelect = $@"SELECT je.ObjectGuid, je.PartnerComId, je.FkPartnerUserContact, je.DisplayName 
                                                           FROM dbo.EfJournalEntry AS je, t_person AS p WHERE je.FkPartnerUserContact = p.dir_Guid AND LEN(PartnerComId) > 0";
    public const string EfJournalEntryPartnerUpdate = $"UPDATE EfJournalEntry SET PartnerComId = @paramPartnerComId WHERE ObjectGuid = @paramObjectGuid";
    /// <summary>
    /// The domain parameter is matched against LOWER(XmppAddress), so it must be lower case; both
    /// queries that use it bind it to Users.XmppDomainSearchLower.
    /// </summary>
    public const string EfRoosterContactSelect = $@"SELECT rc.ObjectGuid, rc.XmppAddress, rc.SipAddress, rc.RefId, rc.FkUserProxyGuid, rc.DisplayName, rc.FirstName
                                                    , rc.Name, rc.RefIdIndex, rc.RefAdapterId FROM dbo.EfRosterContact AS rc WHERE LOWER(rc.XmppAddress) LIKE '%' + @paramXmppDomain + '%'";
    public const string EfRoosterContactUpdate = $"UPDATE EfRosterContact SET XmppAddress = @paramXmppAddress WHERE ObjectGuid = @paramObjectGuid";
    public const string EfUserProxyCount = $"SELECT COUNT(*) FROM EfUserProxy";
    /// <summary>
    /// Clears RosterTimestamp on every row of the table in one statement.
    /// </summary>
    public const string EfUserProxyResetRosterTimestamp = $"UPDATE EfUserProxy SET RosterTimestamp = NULL";
    public const string EfJournalContactSelect = $@"SELECT jc.ObjectGuid, jc.XmppAddress, jc.FkUserProxyGuid, jc.DisplayName
                                                     , jc.RefAdapterId FROM dbo.EfJournalContact AS jc WHERE LOWER(jc.XmppAddress) LIKE '%' + @paramXmppDomain + '%'";
    public const string EfJournalContactUpdate = $"UPDATE EfJournalContact SET XmppAddress = @paramXmppAddress WHERE ObjectGuid = @paramObjectGuid";
    #endregion
    private readonly object m_lock = new object();
    private ATDataConnection m_dataConnection;
    /// <summary>
    /// True only when Init opened the connection itself. Deinit disposes the connection only in
    /// that case, so a connection supplied by the caller stays open.
    /// </summary>
    private bool m_disposeConnection;
    private readonly Atlas.Log.IATLog Log;

    public ATDataXmppMigration(Atlas.Log.IATLog a_log = null)
    {
        Log = Atlas.Log.ATLogVerifier.Verify(a_log);
    }

    /// <summary>
    /// Dispose only runs Deinit, so it may be called after Deinit or more than once.
    /// </summary>
    public void Dispose()
    {
        Deinit();
    }

    /// <summary>
    /// Set only by a successful Init and cleared by Deinit. Every row callback reads it, and two
    /// queries also take their domain parameter from it when they are built.
    /// </summary>
    public IATDataXmppUsers Users { get; private set; }

    /// <summary>
    ///     <para>Must be called synchronously, not within a TX. Closes/dispose the connection but not the a_connection.</para>
    /// </summary>
    /// <param name="a_connection">[optional] if provided no new connection to DB will be established</param>
    /// <param name="a_users">[optional] if provided the given users will be used insted to read users from the DB</param>
    public ATDataXmppResult Init(ATDataConnection a_connection = null, IATDataXmppUsers a_users = null)
    {
        try
        {
            // The connection field marks the initialized state, so a second Init fails until
            // Deinit has cleared it.
            if (m_dataConnection != null)
            {
                return new ATDataXmppResult(false, "error: already initialized");
            }
            // Ownership is recorded before the connection is chosen, so a failure further down
            // lets Deinit dispose a connection that Init opened itself.
            m_disposeConnection = a_connection == null;
            m_dataConnection = a_connection ?? ATDataServices.GetDBConnection(ATDataServices.MainDBIdentifier);
            if (a_users == null)
            {
                // Without supplied users, the user set is loaded through the connection just
                // chosen, so that connection must already be usable here.
                var users = new ATDataXmppUsers();
                users.InitFromDB(m_dataConnection);
                a_users = users;
            }
            Users = a_users;
            return ATDataXmppResult.SUCCEEDED;
        }
        catch (Exception x)
        {
            // Deinit clears both fields after any failure, so the object can take another Init
            // call.
            Deinit();
            Log.ERROR(x);
            return new ATDataXmppResult(x, $"Init failed");
        }
    }
    /// <summary>
    /// <para>Dispose all, must be called before a new init could be done. Can be called multiple times. Handles all sub components.</para>
    /// </summary>
    public void Deinit()
    {
        try
        {
            // Users and the connection are released in every case, so Init can follow and
            // Deinit can be repeated. Only an owned connection is disposed.
            if (m_disposeConnection)
            {
                m_dataConnection?.Connection.SafeDispose();
                m_dataConnection.SafeDispose();
            }
            m_dataConnection = null;
            Users = null;
        }
        catch
        {
        }
    }

    public ATDataXmppResult Migrate(bool a_writeChangesToDB = true
        , ATDataXmppQuery.MigrationType? a_filter = null
        , Func<(ATDataXmppResult result, ATDataXmppQuery query), bool> a_queryResultHandler = null)
    {
        // Migrate requires a successful Init; Users is set together with the connection that is
        // checked here.
        if (m_dataConnection == null)
        {
            return new ATDataXmppResult(false, "migration error: not initialized.");
        }
        // A null filter selects all queries. A filter whose flags match no query type produces an
        // empty list and the error below.
        var queries = createMigrationQueries(a_filter ?? ATDataXmppQuery.MigrationType.All);
        if (queries == null || queries.Count < 1)
        {
            return new ATDataXmppResult(false, "migration error: no queries provided");
        }
        Log.INFO(()=> $"Migrate started: writeChangesToDB={a_writeChangesToDB}");
        try
        {
            // All queries share this one transaction, so a failure in a later table also undoes
            // the updates already made to earlier tables.
            var t = (SqlTransaction)m_dataConnection.Connection.BeginTransaction();
            try
            {
                // A handler that keeps returning true lets failed queries through, so Success then
                // only shows whether the handler stopped the run.
                var result = ExecuteQueries(queries, (m_dataConnection.SqlConnection, t), a_queryResultHandler);
                Log.INFO(() => $"Migrate queries finished: {result}");
                if (result.Success)
                {
                    if (a_writeChangesToDB)
                    {
                        Log.INFO(() => $"Migrate commit pending");
                        t.Commit();
                        // Clearing t marks the commit as done, so the finally block skips the
                        // rollback. When writing is off or the result failed, t stays set and
                        // every change is rolled back.
                        t = null;
                        Log.INFO(() => $"Migrate commit finished");
                    }
                }
                return result;
            }
            finally
            {
                // This block also runs when Commit throws, because t is still set then. A rollback
                // error is only logged, so the outer catch reports the original exception.
                if (t != null)
                {
                    Log.INFO(() => $"Migrate rollback pending");
                    try
                    {
                        t?.Rollback();
                        Log.INFO(() => $"Migrate rollback finished");
                    }
                    catch (Exception x)
                    {
                        Log.ERROR(() => $"Migrate rollback failed (rollback probably already done) : {x}");
                    }
                }
            }
        }
        catch (Exception x)
        {
            // Exceptions from BeginTransaction, Commit or the query run end up here and are
            // returned as a failed result instead of propagating.
            Log.ERROR(() => $"Migrate failed: {x}");
            return new ATDataXmppResult(x, $"Migrate failed");
        }
    }

    private ATDataXmppQuery createPersonQuery()
    {
        var query = new ATDataXmppQuery("Person update", PersonSelect, ATDataXmppQuery.MigrationType.User, (Data, q) =>
        {
            // Column 0 is the person guid and column 1 the stored user key. A row is updated only
            // when the user set knows the guid and its UserKey differs, so unknown persons and
            // matching keys produce no command.
            var userGuid = Data.GetGuid(0);
            var userKey = Data.ATGetString(1);
            var user = Users.FindUserByGuid(userGuid);
            if (user != null && user.UserKey != userKey)
            {
                // CommandTimeout 0 lets the update run without a time limit; every update command
                // in this class sets it the same way.
                var cmd = new SqlCommand(PersonUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramUserGuid", userGuid);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramUserKey", user.UserKey);
                cmd.Parameters.Add(p);

                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, null, null, Log);
        return query;
    }
    private ATDataXmppQuery createConferenceMemberQuery()
    {
        var query = new ATDataXmppQuery("ConferenceMember update", ConferenceMemberSelect, ATDataXmppQuery.MigrationType.MultiChat, (Data, q) =>
        {
            var memberGuid = Data.ATGetString(0);
            var userType = Data.ATGetString(1);
            var userId = Data.ATGetString(2);
            var userXmppAddr = Data.ATGetString(3);
            var displayName = Data.ATGetString(4);
            // Both lookups run only for the exact member types listed above. An update follows if
            // either column got a replacement.
            if (ConferenceMemberTypes.Contains(userType))
            {
                var userIdReplacement = Users.FindXmppReplacement(userId, true);
                var userXmppAddrReplacement = Users.FindXmppReplacement(userXmppAddr);
                if (userIdReplacement.replaced || userXmppAddrReplacement.replaced)
                {
                    var cmd = new SqlCommand(ConferenceMemberUpdate) { CommandTimeout = 0 };
                    SqlParameter p;
                    // Both columns are written from the lookup results, so a column whose lookup
                    // made no replacement still receives the xmpp value returned for it.
                    p = new SqlParameter($"@paramUserId", userIdReplacement.xmpp);
                    cmd.Parameters.Add(p);
                    p = new SqlParameter($"@paramXmpp", userXmppAddrReplacement.xmpp);
                    cmd.Parameters.Add(p);
                    p = new SqlParameter($"@paramMemberGuid", memberGuid);
                    cmd.Parameters.Add(p);
                    return (ATDataXmppResult.SUCCEEDED, cmd);
                }
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, ConferenceMemberTables, null, Log, null);
        return query;
    }
    private ATDataXmppQuery createIMMemberQuery()
    {
        var query = new ATDataXmppQuery("IMMember update", IMMemberSelect, ATDataXmppQuery.MigrationType.IM, (Data, q) =>
        {
            var memberID = Data.GetInt64(0);
            var memberHash = Data.ATGetGuid(1);
            var memberAddr = Data.ATGetString(2);
            var memberAddrReplacement = Users.FindXmppReplacement(memberAddr, true, memberHash);
            // The set is created with this query and read back through GetData on every row. It
            // holds each (hash, replacement address) pair seen so far in this run, and Add returns
            // false for a pair already taken by a newer row.
            var done = q.GetData<HashSet<Tuple<ATGuid, string>>>();
            var isNew = done.Add(Tuple.Create(memberHash, memberAddrReplacement.xmpp));
            // A row is written when its address was replaced or when its pair is a duplicate. A
            // duplicate is rewritten even when the lookup replaced nothing.
            if (memberAddrReplacement.replaced || !isNew)
            {
                var cmd = new SqlCommand(IMMemberUpdate) { CommandTimeout = 0 };
                var xmpp = memberAddrReplacement.xmpp;
                if (!isNew)
                {
                    // A duplicate whose address cannot be parsed cannot be rebuilt, so it is
                    // logged and left as it is.
                    if (!ATUri.TryParse(xmpp, out var uri))
                    {
                        Log.ERROR(() => $"{q.Name}: NoneUnique entry skipped: memberID={memberID}, memberHash={memberHash}, memberAddr={memberAddr}, memberAddrReplacement={xmpp}");
                        return (ATDataXmppResult.SUCCEEDED, null);
                    }
                    // When no XPhone id can be parsed, a fresh random guid paired with false is
                    // used, so the rebuilt address still gets an id.
                    var xphone = Atlas.User.ATUserCltServices.TryParseXPhoneUserConstXmpp(uri);
                    if (!xphone.HasValue)
                    {
                        xphone = (ATGuid.NewGuid(), false);
                    }
                    // Dotted user-info parts of two characters or fewer are dropped, then three
                    // empty strings are appended so that indexes 0 to 2 always exist. Example:
                    // "ab.cdef.ghi" keeps [cdef, ghi], is logged as incomplete, is padded to
                    // [cdef, ghi, "", "", ""], and the key is built from ("{memberID}.cdef",
                    // "ghi", "").
                    var userInfoParts = uri.UserInfo.Split('.').ToList();
                    userInfoParts.RemoveAll(x => string.IsNullOrEmpty(x) || x.Length <= 2);
                    userInfoParts.Remove(xphone.ToString());
                    if (userInfoParts.Count < 3)
                    {
                        Log.TRACE(() => $"{q.Name}: UserInfo is missing some info: uri.UserInfo={uri}, uri.UserInfo={uri.UserInfo}, memberAddr={memberAddr}, memberAddrReplacement={xmpp}");
                    }
                    userInfoParts.Add(string.Empty);
                    userInfoParts.Add(string.Empty);
                    userInfoParts.Add(string.Empty);
                    // Prefixing the first part with this row's MemberID makes the new key, and
                    // therefore the rebuilt address, differ from that of the row that kept the
                    // original pair.
                    var newHash = Atlas.User.ATUserCltServices.ToXPhoneUserKey(xphone.Value.Item1
                         , ($"{memberID}.{userInfoParts[0]}", userInfoParts[1], userInfoParts[2]));
                    uri = Atlas.User.ATUserCltServices.ToXPhoneUserConstXmppUri(xphone.Value.Item1, xphone.Value.Item2, newHash);
                    xmpp = uri.Uri;
                    Log.ERROR(() => $"{q.Name}: NoneUnique entry invalidated: memberID={memberID}, memberHash={memberHash}, memberAddr={memberAddr}, memberAddrReplacement={memberAddrReplacement.xmpp} -> {xmpp}");
                }
                SqlParameter p;
                p = new SqlParameter($"@paramMemberAddr", xmpp);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramMemberID", memberID);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }

            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, IMMemberTables, null, Log, new HashSet<Tuple<ATGuid, string>>());
        return query;
    }
    private ATDataXmppQuery createEfUserContactQuery()
    {
        var query = new ATDataXmppQuery("EfUserContact update", EfUserContactSelect, ATDataXmppQuery.MigrationType.User, (Data, q) =>
        {
            var objectGuid = Data.GetGuid(0);
            var xmppAddress = Data.ATGetString(1);
            var xmppAccount = Data.ATGetString(2);
            // Every contact whose guid belongs to a known user is updated, even when the stored
            // values already equal the new ones, because the two read columns are never compared.
            var user = Users.FindUserByGuid(objectGuid);
            if (user != null)
            {
                var cmd = new SqlCommand(EfUserContactUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramXmppAddress", user.XmppAddressNew.Value);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramXmppAccount", user.XmppAccount.Value);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramObjectGuid", objectGuid);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, null, null, Log);
        return query;
    }
    private ATDataXmppQuery createEfJournalEntryUserQuery()
    {
        var query = new ATDataXmppQuery("EfJournalEntry user update", EfJournalEntryUserSelect, ATDataXmppQuery.MigrationType.Journal, (Data, q) =>
        {
            var objectGuid = Data.GetGuid(0);
            var userComId = Data.ATGetString(1);
            var userProxyGuid = Data.ATGetGuid(2);
            var displayName = Data.ATGetString(3);
            // Only a UserComId for which the lookup reports a replacement causes an update. Rows
            // reach this callback only after the SELECT's join and non-empty check.
            var xphoneReplacement = Users.FindXmppReplacement(userComId, true);
            if (xphoneReplacement.replaced)
            {
                var cmd = new SqlCommand(EfJournalEntryUserUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramUserComId", xphoneReplacement.xmpp);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramObjectGuid", objectGuid);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, null, null, Log);
        return query;
    }
    private ATDataXmppQuery createEfJournalEntryPartnerQuery()
    {
        var query = new ATDataXmppQuery("EfJournalEntry partner update", EfJournalEntryPartnerSelect, ATDataXmppQuery.MigrationType.Journal, (Data, q) =>
        {
            var objectGuid = Data.GetGuid(0);
            var partnerComId = Data.ATGetString(1);
            var partnerUserContactGuid = Data.ATGetGuid(2);
            var displayName = Data.ATGetString(3);
            // Same rule as the user query, applied to PartnerComId; it is written back only when
            // the lookup replaced it.
            var xphoneReplacement = Users.FindXmppReplacement(partnerComId, true);
            if (xphoneReplacement.replaced)
            {
                var cmd = new SqlCommand(EfJournalEntryPartnerUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramPartnerComId", xphoneReplacement.xmpp);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramObjectGuid", objectGuid);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, null, null, Log);
        return query;
    }
    private ATDataXmppQuery createEfRoosterContactQuery()
    {
        var query = new ATDataXmppQuery("EfRoosterContact update", EfRoosterContactSelect, ATDataXmppQuery.MigrationType.IM, (Data, q) =>
        {
            var objectGuid = Data.GetGuid(0);
            var xmppAddress = Data.ATGetString(1);
            var refId = Data.ATGetGuid(4);
            var displayName = Data.ATGetString(5);
            // Rows were already narrowed to the domain by the select parameter, and only an
            // address the lookup replaced is written back.
            var xmppReplacement = Users.FindXmppReplacement(xmppAddress);
            if (xmppReplacement.replaced)
            {
                var cmd = new SqlCommand(EfRoosterContactUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramXmppAddress", xmppReplacement.xmpp);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramObjectGuid", objectGuid);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, new (string, object)[] { ("@paramXmppDomain", Users.XmppDomainSearchLower) }, null, null, Log, null);
        return query;
    }
    private ATDataXmppQuery createEfUserProxyQuery()
    {
        var query = new ATDataXmppQuery("EfUserProxy update", EfUserProxyCount, ATDataXmppQuery.MigrationType.User, (Data, q) =>
        {
            // COUNT(*) returns exactly one row, so this callback runs once and returns at most one
            // command, which clears RosterTimestamp for the whole table. An empty table gets no
            // command.
            var count = Data.GetInt32(0);
            if (count > 0)
            {
                var cmd = new SqlCommand(EfUserProxyResetRosterTimestamp) { CommandTimeout = 0 };
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, null, null, null, Log);
        return query;
    }
    private ATDataXmppQuery createEfJournalContactQuery()
    {
        var query = new ATDataXmppQuery("EfJournalContact update", EfJournalContactSelect, ATDataXmppQuery.MigrationType.Journal, (Data, q) =>
        {
            var objectGuid = Data.GetGuid(0);
            var xmppAddress = Data.ATGetString(1);
            var refId = Data.ATGetGuid(2);
            var displayName = Data.ATGetString(3);
            // As with the roster contacts, rows are narrowed by domain first, and only a replaced
            // address causes an update.
            var xmppReplacement = Users.FindXmppReplacement(xmppAddress);
            if (xmppReplacement.replaced)
            {
                var cmd = new SqlCommand(EfJournalContactUpdate) { CommandTimeout = 0 };
                SqlParameter p;
                p = new SqlParameter($"@paramXmppAddress", xmppReplacement.xmpp);
                cmd.Parameters.Add(p);
                p = new SqlParameter($"@paramObjectGuid", objectGuid);
                cmd.Parameters.Add(p);
                return (ATDataXmppResult.SUCCEEDED, cmd);
            }
            return (ATDataXmppResult.SUCCEEDED, null);
        }, new (string, object)[] { ("@paramXmppDomain", Users.XmppDomainSearchLower) }, null, null, Log, null);
        return query;
    }
    private List<ATDataXmppQuery> createMigrationQueries(ATDataXmppQuery.MigrationType a_filter)
    {
        var migrationQueries = new List<ATDataXmppQuery>();
        Action<ATDataXmppQuery> append = x =>
        {
            // Type and filter are combined bitwise, so a filter can join several migration types.
            // Example: a Journal filter keeps JournalContact, JournalEntry user and JournalEntry
            // partner.
            if ((x.Type & a_filter) != 0)
            {
                migrationQueries.Add(x);
            }
        };
        // Every query is built whether or not it is kept. The order of these calls is the
        // execution order inside the transaction, from Person first to the JournalEntry partner
        // query last.
        var query = createPersonQuery();
        append(query);
        query = createConferenceMemberQuery();
        append(query);
        query = createIMMemberQuery();
        append(query);
        query = createEfUserContactQuery();
        append(query);
        query = createEfRoosterContactQuery();
        append(query);
        query = createEfUserProxyQuery();
        append(query);
        query = createEfJournalContactQuery();
        append(query);
        query = createEfJournalEntryUserQuery();
        append(query);
        query = createEfJournalEntryPartnerQuery();
        append(query);

        return migrationQueries;
    }
    private ATDataXmppResult ExecuteQueries(List<ATDataXmppQuery> a_queries, (SqlConnection con, SqlTransaction tx) a_connection
        , Func<(ATDataXmppResult result, ATDataXmppQuery query), bool> a_queryResultHandler = null)
    {
        // Migrate already rejects an empty list, so this check only matters for other callers.
        if (a_queries == null || a_queries.Count < 1)
        {
            return new ATDataXmppResult(false, $"error: invalid argument (a_queries == null or empty)");
        }
        var watch = Stopwatch.StartNew();
        var queryResults = new List<(ATDataXmppQuery query, ATDataXmppResult result, TimeSpan elapsed)>();
        try
        {
            var nSucceeded = 0;
            var nFinished = 0;
            foreach(var query in a_queries)
            {
                Log.INFO(()=> $"Query {query} starting... This may take some time, please be patient!");
                var result = ExecuteQuery(query, a_connection);
                Log.INFO(() => $"Query {query} finished, time={watch.Elapsed}: {result}");
                // With a handler, its return value alone decides whether to continue, and a failed
                // query it accepts still counts as done. Without a handler, the first failed query
                // ends the run.
                if(a_queryResultHandler != null)
                {
                    var abort = !a_queryResultHandler((result, query));
                    if(abort)
                    {
                        // nSucceeded counts the queries finished before this one, so the details
                        // show how far the run got before the abort.
                        return new ATDataXmppResult(false, $"error: query {query} aborted: " + result.Message, result.Details + $", {nSucceeded} queries done", result.Error);
                    }
                    nFinished++;
                }
                else if(!result.Success)
                {
                    return new ATDataXmppResult(false, $"error: query {query} failed: " + result.Message, result.Details + $", {nSucceeded} queries done", result.Error);
                }
                // The stopwatch restarts after each query, so each stored time covers one query,
                // and the sum below gives the total. Example: queries taking 2 s and 3 s report
                // time=00:00:05.
                queryResults.Add((query, result, watch.Elapsed));
                nSucceeded++;
                watch.Restart();
            }
            var elapsed = TimeSpan.Zero;
            queryResults.ForEach(r => elapsed += r.elapsed);
            // The details hold one line per query with its name, message, details and time.
            return new ATDataXmppResult(true, $"Execute of {a_queries.Count} queries finished, time={elapsed}"
                , string.Join(Environment.NewLine, queryResults.Select(r => $"{r.query.Name}: {r.result.Message}, {r.result.Details}, time={r.elapsed}")));
        }
        catch (Exception x)
        {
            // An exception thrown outside ExecuteQuery, for example by the handler, is logged here
            // and turned into a failed result.
            Log.ERROR(x);
            return new ATDataXmppResult(x, $"ExecuteQueries failed");
        }
        finally
        {
            watch.Stop();
        }
    }
    private ATDataXmppResult ExecuteQuery(ATDataXmppQuery a_query, (SqlConnection con, SqlTransaction tx) a_connection)
    {
        if (a_query == null)
        {
            return new ATDataXmppResult(false, $"error: invalid arg (a_query == null)");
        }
        try
        {
            // Exceptions from a query's Execute are logged and returned as a failed result.
            // ExecuteQueries then applies its continue-or-stop rules instead of leaving through
            // its catch.
            return a_query.Execute(a_connection);
        }
        catch (Exception x)
        {
            Log.ERROR(x);
            return new ATDataXmppResult(x, $"ExecuteQuery {a_query} failed");
        }
    }
}
