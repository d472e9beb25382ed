/*
 * Stores a hierarchical settings registry in three SQL Server tables. RegistrySet holds one row
 * per named set at a path, RegistryValues holds the ordered values of each key, and
 * RegistryDepartment holds one row per user, machine or user-on-machine scope. The reading and
 * path-based deleting queries are built in GetSqlCommand and limited to the caller's own scopes,
 * which come from the user and computer GUIDs carried in an ATRegistrySetValue. A write first
 * resolves the scope IDs through SetDepartmentIDs and creates the set row if it has no GUID yet.
 * It then diffs the stored values against the new ones in a DataSet and lets a SqlDataAdapter
 * apply the inserts, updates and deletes. ReadRegistry and the write path create the schema
 * through CreateDatabaseTable when a table is missing and then retry once.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Data.MSSQL;
#region ATRegistryDataAccessMSSQL
namespace CALBEREL.Atlas.Registry
{
    /// <summary>
    /// Implements IATRegistryDataAccess against SQL Server. An instance holds only the connection
    /// string, so each call gets a new connection from GetDBConnection and its own DataSets.
    /// </summary>
    public class ATRegistryDataAccessMSSQL : IATRegistryDataAccess
    {
        /// <summary>
        /// Empty means the shared connection named "Main" is used; otherwise a new SqlConnection is
        /// built from this string. It must not be null, since GetDBConnection reads its Length.
        /// </summary>
        private string m_connectionString;
        /// <summary>
        /// Accepts every path; the argument is not examined.
        /// </summary>
        public bool IsValidRegistryRootPath(string a_path)
        {
            return true;
        }

        /// <summary>
        /// Rückgabe aller Units  nach einem bestimmten Pfad
        /// </summary>
        /// <param name="a_regSetValue">Gesuchter Pfad sowie User und Computer</param>
        /// <returns>List von ATRegistrySetListEntries</returns>
        public ArrayList GetUnitsByPath(ATRegistrySetValue a_regSetValue)
        {
            // Lists the stored value rows whose set path starts with the given path and that
            // belong to the caller's scopes. Each entry's path joins the set path and the key
            // name, so path "A/B" with key "Color" gives "A/B/Color".
            DataSet ds = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();
            ArrayList result = new ArrayList();
            ATDataConnection AtlasConn = this.GetDBConnection();
            // The SqlConnection is disposed when this block ends; DisposeCommand below already
            // closes it.
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    adapter.SelectCommand = GetSqlCommand(conn, SqlType.GetUnitsByPath, a_regSetValue);
                    adapter.Fill(ds);
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        ATRegistrySetListEntry entry = new ATRegistrySetListEntry(new ATGuid(row["RegistrySetGuid"].ToString()), row["RegistrySetPath"].ToString() + "/" + row["KeyName"].ToString(), row["RegistrySetName"].ToString(), row["RegistrySetInstanceName"].ToString());
                        result.Add(entry);
                    }
                    DisposeCommand(adapter.SelectCommand);
                }
            }
            return result;
        }
        /// <summary>
        /// Closes the command's connection if it is still open, then disposes the command. Errors
        /// from either step are swallowed, and a null or non-SqlCommand argument is ignored.
        /// Several commands may share one connection, so a second call on the same connection finds
        /// it closed and skips Close.
        /// </summary>
        private void DisposeCommand(IDbCommand a_cmd)
        {
            SqlCommand cmd = a_cmd as SqlCommand;
            if (cmd == null)
            {
                return;
            }
            if ((cmd.Connection != null))
            {
                try
                {
                    if (cmd.Connection.State != ConnectionState.Closed)
                        cmd.Connection.Close();
                }
                catch { }
            }
            try
            {
                cmd.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Adds a pending row to the first table and stores a null GUID as DBNull, so the row later
        /// matches the IS NULL tests in the department queries. DepartmentID and DepartmentCode
        /// stay unset until the insert and a re-read.
        /// </summary>
        private void CreateDepartmentID(ref DataSet dsDepartment, string a_UserGuid, string a_ComputerGUID)
        {
            DataRow row = dsDepartment.Tables[0].NewRow();
            row["UserGUID"] = a_UserGuid != null ? (object)a_UserGuid : DBNull.Value;
            row["ComputerGUID"] = a_ComputerGUID != null ? (object)a_ComputerGUID : DBNull.Value;
            dsDepartment.Tables[0].Rows.Add(row);
        }
        /// <summary>
        /// Returns the sets stored at exactly this path, compared with = rather than LIKE, that
        /// have at least one value in the caller's scopes.
        /// </summary>
        public ArrayList GetAllInstances(string a_path, ATGuid a_CurrentUserGuid, ATGuid a_ComputerGuid)
        {
            ArrayList result = new ArrayList();
            // Any exception ends the read and returns the entries collected so far, possibly none.
            try
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter();
                ATDataConnection AtlasConn = this.GetDBConnection();
                using (SqlConnection conn = AtlasConn.SqlConnection)
                {
                    using (AtlasConn.StartDataAccess(true))
                    {
                        // RetrieveRegistrySetInstances uses only the path and the two GUIDs; the
                        // empty name goes into no query.
                        ATRegistrySetValue regVal = new ATRegistrySetValue(a_path, "");
                        regVal.CurrentUserGuid = a_CurrentUserGuid;
                        regVal.ComputerGuid = a_ComputerGuid;
                        adapter.SelectCommand = GetSqlCommand(conn, SqlType.RetrieveRegistrySetInstances, regVal);
                        adapter.Fill(ds);
                        this.DisposeCommand(adapter.SelectCommand);

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Rows with an empty set path are skipped.
                            if (row["RegistrySetPath"].ToString().Length > 0)
                            {
                                ATRegistrySetListEntry entry = new ATRegistrySetListEntry(new ATGuid(row["RegistrySetGuid"].ToString()), row["RegistrySetPath"].ToString(), row["RegistrySetName"].ToString(), row["RegistrySetInstanceName"].ToString());
                                result.Add(entry);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Makes sure the caller has all three scope rows (user, machine, user on machine), then
        /// copies each row's DepartmentCode and DepartmentID into a_regvalue. Example: a new user
        /// on a known machine finds only the machine row, so rows for CurrentUser and UserOnMachine
        /// are inserted and then read back with their IDs.
        /// </summary>
        private void SetDepartmentIDs(ref ATRegistrySetValue a_regvalue)
        {
            DataSet dsDepartment = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();
            ATDataConnection AtlasConn = this.GetDBConnection();
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    adapter.SelectCommand = GetSqlCommand(conn, SqlType.RetrieveDepartmentID, a_regvalue);
                    adapter.Fill(dsDepartment);
                    // With three rows every scope exists, and the first result is used as is.
                    if (dsDepartment.Tables[0].Rows.Count < 3)
                    {
                        int[] Departments = { (int)ATRegistryDepartments.Department.CurrentUser, (int)ATRegistryDepartments.Department.LocalMachine, (int)ATRegistryDepartments.Department.UserOnMachine };
                        adapter.InsertCommand = GetSqlCommand(conn, SqlType.InsertRegistryDepartment, null);
                        foreach (int Department in Departments)
                        {
                            // DepartmentCode is computed by the CASE in the query, which lets this
                            // Select test which scopes are missing.
                            if (dsDepartment.Tables[0].Select("DepartmentCode=" + Department.ToString()).Length == 0)
                            {
                                string userGuid = null, computerGuid = null;
                                switch (Department)
                                {
                                    case (int)ATRegistryDepartments.Department.CurrentUser:
                                        userGuid = a_regvalue.CurrentUserGuid.ToString();
                                        break;
                                    case (int)ATRegistryDepartments.Department.UserOnMachine:
                                        userGuid = a_regvalue.CurrentUserGuid.ToString();
                                        computerGuid = a_regvalue.ComputerGuid.ToString();
                                        break;
                                    case (int)ATRegistryDepartments.Department.LocalMachine:
                                        computerGuid = a_regvalue.ComputerGuid.ToString();
                                        break;
                                }
                                CreateDepartmentID(ref dsDepartment, userGuid, computerGuid);
                            }
                        }
                        // Update runs InsertCommand for each added row; its parameters take
                        // UserGUID and ComputerGUID from the row by column name.
                        adapter.Update(dsDepartment);
                        // The table is read again because the inserted rows lack the DepartmentID
                        // assigned by the database and the DepartmentCode computed by the query.
                        dsDepartment = new DataSet();
                        adapter.Fill(dsDepartment);
                        DisposeCommand(adapter.SelectCommand);
                        DisposeCommand(adapter.InsertCommand);
                    }
                }
            }
            // Runs on the DataSet already in memory, after the connection has been released.
            foreach (DataRow row in dsDepartment.Tables[0].Rows)
            {
                a_regvalue.SetDepartmentID((int)row["DepartmentCode"], (int)row["DepartmentID"]);
            }
        }

        /// <summary>
        /// Reads all values of sets with this name, and with this instance if one is given, whose
        /// path matches. The rows are grouped by set GUID into a Hashtable of ATRegistrySetValue. A
        /// recursive read appends % to a_regSet.Path itself, so the caller's object keeps the
        /// changed path and the LIKE matches every path below it.
        /// </summary>
        public Hashtable ReadRegistry(ATRegistrySetValue a_regSet, bool a_recursiv)
        {
            string recursivstring = a_recursiv == true ? "%" : "";
            DataSet ds = new DataSet();
            Hashtable htRegistryValues = new Hashtable();
            a_regSet.Path += recursivstring;
            ATDataConnection AtlasConn = this.GetDBConnection();
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    SqlCommand cmd = GetSqlCommand(conn, SqlType.RetrieveRegistry, a_regSet);
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    try
                    {
                        adapter.Fill(ds);
                    }
                    catch (SqlException ex)
                    {
                        // Only a missing table leads to schema creation and a second Fill.
                        if (this.GetDBCode(ex) == dbErrors.TableNoExists)
                        {
                            this.CreateDatabaseTable();
                            adapter.Fill(ds);
                        }
                    }
                    this.DisposeCommand(adapter.SelectCommand);
                }
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ATGuid RegistrySetGuid = new ATGuid(row["RegistrySetGUID"].ToString().Trim());
                // There is one ATRegistrySetValue per set GUID, and later rows of the same set add
                // to it.
                if (!htRegistryValues.ContainsKey(RegistrySetGuid))
                    htRegistryValues.Add(RegistrySetGuid, new ATRegistrySetValue(RegistrySetGuid, a_regSet.Path, a_regSet.Name));

                ATRegistrySetValue regSetRow = (ATRegistrySetValue)htRegistryValues[RegistrySetGuid];
                // The stored instance name is not among the result columns, so each set takes the
                // requested one.
                regSetRow.InstanceName = a_regSet.InstanceName;
                ATRegistryUnitValue regUnit = regSetRow.GetUnitValue(row["KeyName"].ToString());

                // A row is used only if its scope equals the scope the caller asked for on the
                // same key; rows from the caller's other scopes for that key are dropped.
                if (ATRegistryDepartments.GetEnumID(a_regSet.GetUnitValue(row["KeyName"].ToString()).Department.ToString()) == (int)row["DepartmentCode"])
                {
                    // The row's value is appended: a unit holding ["a"] and a row with "b" ends as
                    // ["a","b"], in the order the query returns the rows.
                    String[] tmpValues = regUnit.Values;
                    String[] newValues = new String[tmpValues.Length + 1];
                    tmpValues.CopyTo(newValues, 0);
                    newValues[tmpValues.Length] = row["KeyValue"].ToString();
                    // The unit is stored back marked CurrentUser, whatever scope the row came
                    // from.
                    regSetRow.SetUnitValue(row["KeyName"].ToString(), newValues, ATRegistryDepartments.Department.CurrentUser);
                }
            }
            return htRegistryValues;
        }

        /// <summary>
        /// Returns an open reader over the distinct user GUIDs. CommandBehavior.CloseConnection
        /// closes the connection when the reader is closed, which the caller must do, since this
        /// method keeps no reference to it.
        /// </summary>
        public SqlDataReader GetAllUserGUIDs()
        {
            ATDataConnection AtlasConn = this.GetDBConnection();
            using (AtlasConn.StartDataAccess(true))
            {
                SqlCommand cmd = GetSqlCommand(AtlasConn.SqlConnection, SqlType.GetAllUserGUID, null);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
        }
        /// <summary>
        /// A null or empty list does nothing, because the null-conditional count is then null or
        /// zero and the test fails.
        /// </summary>
        public void DeleteUsers(List<string> a_userGuids)
        {
            if (a_userGuids?.Count > 0)
            {
                SqlCommand cmd = null;
                ATDataConnection AtlasConn = this.GetDBConnection();
                using (SqlConnection conn = AtlasConn.SqlConnection)
                {
                    using (AtlasConn.StartDataAccess(true))
                    {
                        try
                        {
                            // Both DELETE statements run as one batch on this connection.
                            cmd = GetSqlCommand(conn, SqlType.DeleteRegistryByUserGuids, a_userGuids);
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            this.DisposeCommand(cmd);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a cascading foreign key. Example: ("RegistryValues", "RegistryDepartment",
        /// "DepartmentID") builds ALTER TABLE RegistryValues ADD CONSTRAINT FK_DepartmentID_Ref
        /// FOREIGN KEY (DepartmentID) REFERENCES RegistryDepartment ( DepartmentID ) ON DELETE
        /// CASCADE ;. The constraint name comes from the column alone, so each column name can be
        /// used only once.
        /// </summary>
        private void CreateForeigenKeys(SqlConnection a_connection, string a_alterTable, string a_refTable, string a_column)
        {
            string SQLString = "ALTER TABLE " + a_alterTable + " ADD CONSTRAINT FK_" + a_column + "_Ref FOREIGN KEY ";
            SQLString = SQLString + "(" + a_column + ") REFERENCES " + a_refTable + " ( " + a_column + " ) ON DELETE CASCADE ;";
            SqlCommand cmd = new SqlCommand(SQLString, a_connection);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Builds an unexecuted command on a_connection for the given kind. a_sqlparam must be an
        /// ATRegistrySetValue for the kinds that read regSetVal, a List&lt;string&gt; for
        /// DeleteRegistryByUserGuids, and may be null for the kinds that bind no values here.
        /// Parameters that name a source column are filled per row by SqlDataAdapter.Update; the
        /// others get their values in this method.
        /// </summary>
        private SqlCommand GetSqlCommand(SqlConnection a_connection, SqlType a_sqlcommand, object a_sqlparam)
        {
            // Derives a row's scope from which GUIDs are set: both set gives UserOnMachine, only
            // the user set gives CurrentUser, and anything else gives LocalMachine.
            String sDepartment = "CASE WHEN UserGUID IS NOT NULL AND ComputerGUID IS NOT NULL THEN " + ((int)ATRegistryDepartments.Department.UserOnMachine).ToString() + " WHEN UserGUID IS NOT NULL THEN " + ((int)ATRegistryDepartments.Department.CurrentUser).ToString() + " ELSE " + ((int)ATRegistryDepartments.Department.LocalMachine).ToString() + " END AS DepartmentCode ";
            // The user's own rows, the machine rows and the user's rows on this machine; the rows
            // of other users on this machine are left out.
            String sOwnDepartments = "((UserGUID=@CurrentUserGuid AND ComputerGUID IS NULL) OR (UserGUID IS NULL AND ComputerGUID=@ComputerGuid) OR (UserGUID=@CurrentUserGuid AND ComputerGUID=@ComputerGuid))";
            ATRegistrySetValue regSetVal = a_sqlparam as ATRegistrySetValue;
            List<String> guids = a_sqlparam as List<String>;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = a_connection;
            switch (a_sqlcommand)
            {
                case SqlType.RetrieveDepartmentID:
                    cmd.CommandText = "SELECT DepartmentID, UserGUID,ComputerGUID, " + sDepartment + " FROM RegistryDepartment WHERE ";
                    cmd.CommandText += " " + sOwnDepartments + ";";
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.InsertRegistryDepartment:
                    cmd.Parameters.Add(new SqlParameter("@UserGUID", SqlDbType.NChar, 36, "UserGUID"));
                    cmd.Parameters.Add(new SqlParameter("@ComputerGUID", SqlDbType.NChar, 36, "ComputerGUID"));
                    cmd.CommandText = "Insert INTO RegistryDepartment (UserGUID,ComputerGUID) Values (@UserGUID,@ComputerGUID);";
                    break;
                case SqlType.RetrieveRegistry:
                    // The instance filter is added only for a non-empty instance name, while
                    // @InstanceName is bound either way.
                    String instance = (regSetVal.InstanceName.Length > 0) ? " AND RegistrySetInstanceName=@InstanceName" : "";
                    // @Path is matched with LIKE, so a path ending in % from a recursive
                    // ReadRegistry matches every path below it.
                    cmd.CommandText = "select KeyName,KeyValue,RegistrySet.RegistrySetGUID,UserGUID,ComputerGUID," + sDepartment + " from RegistrySet,RegistryValues,RegistryDepartment where RegistrySet.RegistrySetGUID = RegistryValues.RegistrySetGUID AND RegistryValues.DepartmentID = RegistryDepartment.DepartmentID AND RegistrySetPath like @Path";
                    cmd.CommandText += " AND RegistrySetName=@Name" + instance + " AND " + sOwnDepartments + ";";
                    cmd.Parameters.Add("@Path", SqlDbType.NVarChar, 4000).Value = regSetVal.Path ?? "";
                    cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 255).Value = regSetVal.Name ?? "";
                    cmd.Parameters.Add("@InstanceName", SqlDbType.NVarChar, 255).Value = regSetVal.InstanceName;
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.RetrieveRegistryByGUID:
                    cmd.CommandText = "Select KeyName,KeyValue,RegistryValues.DepartmentID,OrdNr,RegistryValues.RegistrySetGUID,RegistryDepartment.DepartmentID,RegistryValues.RegistryID," + sDepartment + " from RegistryValues,RegistrySet,RegistryDepartment where RegistrySet.RegistrySetGUID = RegistryValues.RegistrySetGUID AND RegistryValues.DepartmentID=RegistryDepartment.DepartmentID AND RegistrySet.RegistrySetPath like @Path";
                    // Sorting by KeyName and OrdNr fills each key's values in their stored order,
                    // which WriteRegistry relies on when it pairs rows with values by index.
                    cmd.CommandText += " AND RegistrySet.RegistrySetGUID = @ObjectGuid AND " + sOwnDepartments + " order by KeyName, OrdNr;";
                    cmd.Parameters.Add("@Path", SqlDbType.NVarChar, 4000).Value = regSetVal.Path ?? "";
                    cmd.Parameters.Add("@ObjectGuid", SqlDbType.NChar, 36).Value = regSetVal.ObjectGuid.ToString();
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.RetrieveRegistrySet:
                    // Returns no rows but gives the table its columns, so WriteRegistrySet can
                    // build a new row for InsertRegistrySet.
                    cmd.CommandText = "Select * from RegistrySet where 1=0;";
                    break;
                case SqlType.RetrieveRegistrySetInstances:
                    cmd.CommandText = "SELECT * FROM RegistrySet WHERE (RegistrySetPath = @Path AND RegistrySetGUID IN (SELECT RegistrySetGUID FROM RegistryValues, RegistryDepartment WHERE RegistryValues.DepartmentID = RegistryDepartment.DepartmentID AND " + sOwnDepartments + "))";
                    cmd.Parameters.Add("@Path", SqlDbType.NVarChar, 4000).Value = regSetVal.Path ?? "";
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.UpdateRegistryValues:
                    // 1073741823 is the NText character limit (2^30 - 1), so a value of any
                    // storable length can be bound.
                    cmd.Parameters.Add(new SqlParameter("@KeyValue", SqlDbType.NText, 1073741823, "KeyValue"));
                    cmd.Parameters.Add(new SqlParameter("@OrdNr", SqlDbType.Int, 16, "OrdNr"));
                    cmd.Parameters.Add(new SqlParameter("@DepartmentID", SqlDbType.Int, 16, "DepartmentID"));
                    cmd.Parameters.Add(new SqlParameter("@RegistryID", SqlDbType.Int, 16, "RegistryID"));
                    cmd.CommandText = "UPDATE RegistryValues SET KeyValue=@KeyValue,OrdNr=@OrdNr,DepartmentID=@DepartmentID where RegistryID=@RegistryID;";
                    break;
                case SqlType.InsertRegistryValues:
                    cmd.Parameters.Add(new SqlParameter("@KeyValue", SqlDbType.NText, 1073741823, "KeyValue"));
                    cmd.Parameters.Add(new SqlParameter("@KeyName", SqlDbType.NVarChar, 4000, "KeyName"));
                    cmd.Parameters.Add(new SqlParameter("@DepartmentID", SqlDbType.Int, 16, "DepartmentID"));
                    cmd.Parameters.Add(new SqlParameter("@OrdNr", SqlDbType.Int, 16, "OrdNr"));
                    cmd.Parameters.Add(new SqlParameter("@RegistrySetGUID", SqlDbType.NChar, 36, "RegistrySetGUID"));
                    cmd.CommandText = "Insert INTO RegistryValues (DepartmentID,KeyName,KeyValue,OrdNr,RegistrySetGUID) Values (@DepartmentID,@KeyName,@KeyValue,@OrdNr,@RegistrySetGUID)";
                    break;
                case SqlType.InsertRegistrySet:
                    cmd.Parameters.Add(new SqlParameter("@RegistrySetGUID", SqlDbType.NChar, 36, "RegistrySetGUID"));
                    cmd.Parameters.Add(new SqlParameter("@RegistrySetPath", SqlDbType.NVarChar, 4000, "RegistrySetPath"));
                    cmd.Parameters.Add(new SqlParameter("@RegistrySetName", SqlDbType.NVarChar, 255, "RegistrySetName"));
                    cmd.Parameters.Add(new SqlParameter("@RegistrySetInstanceName", SqlDbType.NVarChar, 255, "RegistrySetInstanceName"));
                    cmd.CommandText = "Insert INTO RegistrySet (RegistrySetGUID,RegistrySetPath,RegistrySetName,RegistrySetInstanceName) Values (@RegistrySetGUID,@RegistrySetPath,@RegistrySetName,@RegistrySetInstanceName)";
                    break;
                case SqlType.DeleteRegistrySet:
                    cmd.CommandText = "DELETE FROM RegistrySet WHERE (RegistrySetGUID IN";
                    cmd.CommandText += "(SELECT RegistrySet.RegistrySetGUID FROM RegistrySet INNER JOIN RegistryValues ON RegistrySet.RegistrySetGUID = RegistryValues.RegistrySetGUID INNER JOIN RegistryDepartment ON RegistryValues.DepartmentID = RegistryDepartment.DepartmentID ";
                    // @Path + '%' makes the delete cover every path below the given prefix.
                    cmd.CommandText += "WHERE (RegistrySet.RegistrySetPath LIKE @Path + '%') AND " + sOwnDepartments + "))";
                    cmd.Parameters.Add("@Path", SqlDbType.NVarChar, 4000).Value = regSetVal.Path ?? "";
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.GetUnitsByPath:
                    cmd.CommandText = "SELECT RegistryValues.KeyName,RegistrySet.RegistrySetGUID,RegistrySet.RegistrySetInstanceName,RegistrySet.RegistrySetPath,RegistrySet.RegistrySetName FROM RegistrySet INNER JOIN RegistryValues ON RegistrySet.RegistrySetGUID = RegistryValues.RegistrySetGUID INNER JOIN RegistryDepartment ON RegistryValues.DepartmentID = RegistryDepartment.DepartmentID ";
                    // The filter is the same as in DeleteRegistrySet. A set with several matching
                    // values returns one row per value.
                    cmd.CommandText += "WHERE (RegistrySet.RegistrySetPath LIKE @Path + '%') AND " + sOwnDepartments;
                    cmd.Parameters.Add("@Path", SqlDbType.NVarChar, 4000).Value = regSetVal.Path ?? "";
                    cmd.Parameters.Add("@CurrentUserGuid", SqlDbType.NChar, 36).Value = regSetVal.CurrentUserGuid.ToString();
                    cmd.Parameters.Add("@ComputerGuid", SqlDbType.NChar, 36).Value = regSetVal.ComputerGuid.ToString();
                    break;
                case SqlType.DeleteRegistryValues:
                    SqlParameter par = new SqlParameter("@RegistryID", SqlDbType.Int, 16, "RegistryID");
                    // A deleted row keeps only its original values, so the key is read from that
                    // version.
                    par.SourceVersion = DataRowVersion.Original;
                    cmd.Parameters.Add(par);
                    cmd.CommandText = "delete from RegistryValues where RegistryID = @RegistryID;";
                    break;
                case SqlType.GetAllUserGUID:
                    // Only rows with a user GUID count; machine rows have none.
                    cmd.CommandText = "SELECT DISTINCT UserGUID FROM RegistryDepartment WHERE UserGUID IS NOT NULL;";
                    break;
                case SqlType.DeleteRegistryByUserGuids:
                    // Apostrophes are doubled because the GUIDs are placed inside SQL string
                    // literals instead of parameters; a null entry becomes an empty literal.
                    List<String> quotedGuids = guids.ConvertAll(guid => guid?.Replace("'", "''"));
                    // Sets are deleted before the department rows because the first subquery finds
                    // the sets through RegistryValues. With the cascading keys from
                    // CreateDatabaseTable, deleting the departments first would remove those
                    // values and leave the sets in place.
                    cmd.CommandText = "DELETE FROM RegistrySet WHERE RegistrySetGUID IN (SELECT DISTINCT RegistrySetGUID FROM RegistryValues WHERE DepartmentID IN (SELECT DepartmentID FROM RegistryDepartment WHERE UserGUID IN ('" + String.Join("','", quotedGuids) + "'))); DELETE FROM RegistryDepartment WHERE UserGUID IN ('" + String.Join("','", quotedGuids) + "'); ";
                    break;
                case SqlType.DeleteRegistrySetByGuid:
                    // Deletes one set by GUID whatever its scope; with the cascading key, its
                    // values are deleted too.
                    cmd.CommandText = "DELETE FROM RegistrySet WHERE RegistrySetGUID =@ObjectGuid";
                    cmd.Parameters.Add("@ObjectGuid", SqlDbType.NChar, 36).Value = regSetVal.ObjectGuid.ToString();
                    break;
            }
            return cmd;
        }

        /// <summary>
        /// Returns the count reported by ExecuteNonQuery, which is 0 when no set has this GUID.
        /// </summary>
        public int RemoveRegistryByGuid(ATGuid a_registrySetGuid)
        {
            ATDataConnection AtlasConn = this.GetDBConnection();
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    SqlCommand cmd = GetSqlCommand(conn, SqlType.DeleteRegistrySetByGuid, new ATRegistrySetValue(a_registrySetGuid));
                    int result = cmd.ExecuteNonQuery();
                    this.DisposeCommand(cmd);
                    return result;
                }
            }
        }
        /// <summary>
        /// Inserts a RegistrySet row under a new GUID, stores that GUID in a_regSet.ObjectGuid and
        /// returns the same object. A set without unit values is returned unchanged, so its
        /// ObjectGuid stays as it was.
        /// </summary>
        private ATRegistrySetValue WriteRegistrySet(ATRegistrySetValue a_regSet)
        {
            if (a_regSet.UnitValues.Count > 0)
            {
                ATDataConnection AtlasConn = this.GetDBConnection();
                using (SqlConnection conn = AtlasConn.SqlConnection)
                {
                    using (AtlasConn.StartDataAccess(true))
                    {
                        a_regSet.ObjectGuid = ATGuid.NewGuid();
                        DataSet ds = new DataSet();
                        SqlDataAdapter adapter = new SqlDataAdapter();
                        adapter.SelectCommand = GetSqlCommand(conn, SqlType.RetrieveRegistrySet, a_regSet);
                        adapter.InsertCommand = GetSqlCommand(conn, SqlType.InsertRegistrySet, a_regSet);
                        try
                        {
                            adapter.Fill(ds);
                        }
                        catch (SqlException ex)
                        {
                            if (this.GetDBCode(ex) == dbErrors.TableNoExists)
                            {
                                this.CreateDatabaseTable();
                                adapter.Fill(ds);
                            }
                        }
                        DataRow newRegSet = ds.Tables[0].NewRow();
                        newRegSet["RegistrySetGUID"] = a_regSet.ObjectGuid.ToString();
                        newRegSet["RegistrySetName"] = a_regSet.Name;
                        newRegSet["RegistrySetPath"] = a_regSet.Path;
                        newRegSet["RegistrySetInstanceName"] = a_regSet.InstanceName;
                        ds.Tables[0].Rows.Add(newRegSet);
                        // Update sends the single added row through InsertCommand.
                        adapter.Update(ds);
                        DisposeCommand(adapter.SelectCommand);
                        DisposeCommand(adapter.InsertCommand);

                    }
                }
            }
            return a_regSet;
        }

        /// <summary>
        /// Writes every unit of a_regSet as value rows under the unit's scope. SetDepartmentIDs
        /// must run first so each unit can return a DepartmentID, and a set without a GUID is
        /// created before its values are read.
        /// </summary>
        public void WriteRegistry(ATRegistrySetValue a_regSet)
        {
            DataSet ds = new DataSet();
            this.SetDepartmentIDs(ref a_regSet);
            if (a_regSet.ObjectGuid == ATGuid.EmptyGuid())
            {
                a_regSet = WriteRegistrySet(a_regSet);
            }
            ATDataConnection AtlasConn = this.GetDBConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    // Reads the stored values of this set in the caller's scopes; for a newly
                    // created set, this is an empty table that still has the right columns.
                    adapter.SelectCommand = GetSqlCommand(conn, SqlType.RetrieveRegistryByGUID, a_regSet);
                    try
                    {
                        adapter.Fill(ds);
                    }
                    catch (SqlException ex)
                    {
                        if (this.GetDBCode(ex) == dbErrors.TableNoExists)
                        {
                            this.CreateDatabaseTable();
                            adapter.Fill(ds);
                        }
                    }
                }
                IDictionaryEnumerator RegistryUnits = a_regSet.UnitValues.GetEnumerator();
                while (RegistryUnits.MoveNext())
                {
                    ATRegistryUnitValue currentRegistryUnit = (ATRegistryUnitValue)RegistryUnits.Value;
                    // Picks the stored rows of this key in the unit's scope, matched on the
                    // computed DepartmentCode.
                    string sqlselect = "KeyName='" + RegistryUnits.Key.ToString() + "' AND DepartmentCode = " + ATRegistryDepartments.GetEnumID(currentRegistryUnit.Department.ToString()).ToString();
                    DataRow[] rows = ds.Tables[0].Select(sqlselect);
                    String[] registryValues = currentRegistryUnit.Values;
                    int OrdNr = 0;
                    // check on number of values
                    if (registryValues.Length != rows.Length)
                    {
                        // delete all rows by key
                        for (int rowcount = rows.Length, i = 0; i < rowcount; i++)
                        {
                            rows[i].Delete();
                        }
                    }
                    // Delete only marks rows and the rows array keeps its length, so this test
                    // repeats the one above: a changed count means delete all rows and insert
                    // anew. Example: stored ["a","b"] with new ["x"] deletes two rows and inserts
                    // one with OrdNr 0, while stored ["a","b"] with new ["c","d"] updates both
                    // rows in place.
                    if (registryValues.Length != rows.Length)
                    {
                        // create new rows
                        foreach (String registryValue in registryValues)
                        {
                            DataRow newrow = ds.Tables[0].NewRow();
                            newrow["KeyName"] = RegistryUnits.Key.ToString();
                            newrow["KeyValue"] = registryValue;
                            newrow["DepartmentID"] = currentRegistryUnit.GetDepartmentID();
                            newrow["OrdNr"] = OrdNr;
                            // The set GUID ties each value row to its RegistrySet row.
                            newrow["RegistrySetGUID"] = a_regSet.ObjectGuid.ToString();
                            try
                            {
                                // Logging failures are ignored so they cannot stop the write.
                                RegistryLogServices.LOG_DEBUG("ATRegistryDataAccessMSSQL.WriteRegistry", "Insert RegistryKey '{0}', Value: '{1}'", RegistryUnits.Key.ToString(), registryValue);
                            }
                            catch
                            {
                            }
                            ds.Tables[0].Rows.Add(newrow);
                            OrdNr++;
                        }
                    }
                    else
                    {
                        // update existing rows
                        for (int ii = 0; ii < registryValues.Length; ii++)
                        {
                            String currentValue = registryValues[ii];
                            // Row ii receives value ii and OrdNr ii, which relies on the rows
                            // having been filled in OrdNr order.
                            rows[ii]["KeyValue"] = currentValue;
                            rows[ii]["DepartmentID"] = currentRegistryUnit.GetDepartmentID();
                            rows[ii]["OrdNr"] = ii;
                            try
                            {
                                RegistryLogServices.LOG_DEBUG("ATRegistryDataAccessMSSQL.WriteRegistry", "Update RegistryKey '{0}', Value: '{1}'", RegistryUnits.Key.ToString(), currentValue);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // All changes go in one Update: rows marked deleted through DeleteCommand, new
                // rows through InsertCommand and changed rows through UpdateCommand.
                using (AtlasConn.StartDataAccess(true))
                {
                    adapter.UpdateCommand = GetSqlCommand(conn, SqlType.UpdateRegistryValues, a_regSet);
                    adapter.InsertCommand = GetSqlCommand(conn, SqlType.InsertRegistryValues, a_regSet);
                    adapter.DeleteCommand = GetSqlCommand(conn, SqlType.DeleteRegistryValues, a_regSet);
                    try
                    {
                        if (RegistryLogServices.IsDebugEnabled)
                        {
                            // The handlers log each statement and its row values, and they are
                            // attached only when debug logging is on.
                            adapter.RowUpdating += new SqlRowUpdatingEventHandler(adapter_RowUpdating);
                            adapter.RowUpdated += new SqlRowUpdatedEventHandler(adapter_RowUpdated);
                        }
                        adapter.Update(ds);
                    }
                    catch (Exception ex)
                    {
                        // A failed update is logged and not passed on to the caller.
                        RegistryLogServices.LOG_ERROR("ATRegistryDataAccessMSSQL.WriteRegistry", "ids_errorByRegistryUpdate", new object[] { ex.ToString() });
                    }
                }
                // All four commands share conn, so DisposeCommand closes it on the first call.
                this.DisposeCommand(adapter.SelectCommand);
                this.DisposeCommand(adapter.DeleteCommand);
                this.DisposeCommand(adapter.InsertCommand);
                this.DisposeCommand(adapter.UpdateCommand);
            }
        }

        /// <summary>
        /// Logs the executed statement together with all column values of its row.
        /// </summary>
        private void adapter_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            string strvalues = "";
            DataRowVersion version = e.Row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
            for (int i = 0; i < e.Row.Table.Columns.Count; i++)
            {
                // A deleted row has no current values, so its original values are read instead.
                strvalues += e.Row[i, version].ToString() + ",";
            }
            RegistryLogServices.LOG_DEBUG("ATRegistryDataAccessMSSQL.WriteRegistry", "Folgendes SQL Kommando wurde ausgeführt:{0}, Values:{1}",
                new object[] { e.Command.CommandText, strvalues });
            // Errors holds the exception when this row's statement failed.
            if (e.Errors != null)
            {
                RegistryLogServices.LOG_DEBUG("ATRegistryDataAccessMSSQL.WriteRegistry", "Folgender Fehler ist aufgetreten:{0}",
                    new object[] { e.Errors.ToString() });
            }
        }

        /// <summary>
        /// Logs the statement before it runs for a row.
        /// </summary>
        private void adapter_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
        {
            RegistryLogServices.LOG_DEBUG("ATRegistryDataAccessMSSQL.WriteRegistry", "Folgendes SQL Kommando wird ausgeführt:{0}", new object[] { e.Command.CommandText });
        }
        /// <summary>
        /// Deletes every set whose path starts with the given path and that has a value in the
        /// caller's scopes; with the cascading key, their values are deleted too.
        /// </summary>
        public void DeleteRegistry(ATRegistrySetValue a_regSetValue)
        {
            ATDataConnection AtlasConn = GetDBConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    SqlCommand cmd = GetSqlCommand(conn, SqlType.DeleteRegistrySet, a_regSetValue);
                    cmd.ExecuteNonQuery();
                    this.DisposeCommand(cmd);
                }
            }
        }
        /// <summary>
        /// A non-empty string sends every call to that database on a connection of its own.
        /// </summary>
        public ATRegistryDataAccessMSSQL(String a_connectionString)
        {
            this.m_connectionString = a_connectionString;
        }

        /// <summary>
        /// Selects which command GetSqlCommand builds; each value has a case there.
        /// </summary>
        private enum SqlType
        {
            RetrieveRegistry,
            RetrieveRegistryByGUID,
            UpdateRegistryValues,
            InsertRegistryValues,
            DeleteRegistryValues,
            InsertRegistrySet,
            RetrieveRegistrySet,
            DeleteRegistrySet,
            RetrieveDepartmentID,
            InsertRegistryDepartment,
            RetrieveRegistrySetInstances,
            GetUnitsByPath,
            GetAllUserGUID,
            DeleteRegistryByUserGuids,
            DeleteRegistrySetByGuid,
        }

        /// <summary>
        /// The error kinds that GetDBCode maps SQL Server errors to.
        /// </summary>
        protected enum dbErrors
        {
            None,
            TableNoExists,
            Undefinied,
        }

        /// <summary>
        /// Looks only at the first error of a SqlException. Number 208, SQL Server's invalid object
        /// name error, becomes TableNoExists, any other number becomes Undefinied, and an exception
        /// with no errors gives None. The cast throws for any other exception type.
        /// </summary>
        protected dbErrors GetDBCode(Exception ex)
        {
            SqlException dbEx = (SqlException)ex;
            dbErrors dbCode = dbErrors.None;

            if (dbEx.Errors.Count > 0)
            {
                int errorCode = dbEx.Errors[0].Number;
                switch (errorCode)
                {
                    case 208:
                        dbCode = dbErrors.TableNoExists;
                        break;
                    default:
                        dbCode = dbErrors.Undefinied;
                        break;
                }
            }
            return dbCode;
        }

        /// <summary>
        /// Public entry point for schema creation; failures are logged with their message and not
        /// rethrown.
        /// </summary>
        public void CreateTables()
        {
            try
            {
                this.CreateDatabaseTable();
            }
            catch (Exception ex)
            {
                RegistryLogServices.Instance.LOG_ERROR("ATRegistryDataAccessMSSQL.CreateTables", "ids_ATDataDBAccessException", new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Creates the three tables and their foreign keys when RegistryDepartment is missing;
        /// otherwise it adds whichever of the four indexes does not yet exist. Only the existence
        /// of RegistryDepartment decides which branch runs.
        /// </summary>
        protected void CreateDatabaseTable()
        {
            ATMSSQLColumnInfo[] registrySetColumns = new ATMSSQLColumnInfo[]
            {
                new ATMSSQLColumnInfo("RegistrySetGUID", "NCHAR(36)", false, false, true, "PK_RegistrySetGUID"),
                new ATMSSQLColumnInfo("RegistrySetName", "NVARCHAR(255)", false, false, false, null),
                new ATMSSQLColumnInfo("RegistrySetPath", "NVARCHAR(4000)", false, false, false, null),
                new ATMSSQLColumnInfo("RegistrySetInstanceName", "NVARCHAR(255)", true, false, false, null)
            };
            ATMSSQLColumnInfo[] registryDepartmentColumns = new ATMSSQLColumnInfo[]
            {
                new ATMSSQLColumnInfo("DepartmentID", "INT", false, true, true, "PK_DepartmentID"),
                new ATMSSQLColumnInfo("UserGUID", "NCHAR(36)", true, false, false, null),
                new ATMSSQLColumnInfo("ComputerGUID", "NCHAR(36)", true, false, false, null)
            };
            ATMSSQLColumnInfo[] registryValuesColumns = new ATMSSQLColumnInfo[]
            {
                new ATMSSQLColumnInfo("RegistryID", "INT", false, true,true, "PK_RegistryID"),
                new ATMSSQLColumnInfo("DepartmentID", "INT", false, false, false, null),
                new ATMSSQLColumnInfo("KeyName", "NVARCHAR(4000)", false, false, false, null),
                new ATMSSQLColumnInfo("KeyValue", "NText", false, false, false, null),
                new ATMSSQLColumnInfo("OrdNr", "INT", false, false, false, null),
                new ATMSSQLColumnInfo("RegistrySetGUID", "NCHAR(36)", false, false, false, null)
            };

            ATMSSQLIndexInfo[] registrySetIndexInfo = new ATMSSQLIndexInfo[]
            {
                new ATMSSQLIndexInfo( "IDX_RegistrySetName", "RegistrySet", true, true, 90, new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement[]
                {
                	new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("RegistrySetName",true)
                },new string[]
                {
                  "RegistrySetInstanceName"
                },false)
            };
            // The index creation below takes these by position, [0] for IDX_UserGUID and [1] for
            // IDX_ComputerGUID, so their order must stay.
            ATMSSQLIndexInfo[] registryDepartmentIndexInfo = new ATMSSQLIndexInfo[]
            {
                new ATMSSQLIndexInfo( "IDX_UserGUID", "RegistryDepartment", true, true, 90, new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement[]
                {
                	new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("UserGUID",true)
                }, new string[]
                {
                  "ComputerGUID"
                },false),
                new ATMSSQLIndexInfo( "IDX_ComputerGUID", "RegistryDepartment", true, true, 90, new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement[]
                {
                	new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("ComputerGUID",true)
                }, new string[]
                {
                  "UserGUID"
                },false),
            };
            ATMSSQLIndexInfo[] registryValuesIndexInfo = new ATMSSQLIndexInfo[]
            {
                new ATMSSQLIndexInfo( "IDX_DepartmentID", "RegistryValues", true, true, 90, new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement[]
                {
                    new ATMSSQLIndexInfo.ATMSSQLIndexInfoElement("DepartmentID",true)
                },false),
            };

            ATDataConnection AtlasConn = GetDBConnection();
            ATMSSQLDataServices.VerifyConnection(AtlasConn);
            using (SqlConnection conn = AtlasConn.SqlConnection)
            {
                using (AtlasConn.StartDataAccess(true))
                {
                    // check existence of department table
                    if (!(ATMSSQLDataServices.CheckTableExists(conn, "RegistryDepartment")))
                    {
                        // The two referenced tables are created first and the foreign keys only
                        // after all three exist, since each ALTER TABLE needs both of its tables.
                        ATMSSQLDataServices.CreateDatabaseTable(conn, "RegistryDepartment", registryDepartmentColumns, null, registryDepartmentIndexInfo);
                        ATMSSQLDataServices.CreateDatabaseTable(conn, "RegistrySet", registrySetColumns, null, registrySetIndexInfo);
                        ATMSSQLDataServices.CreateDatabaseTable(conn, "RegistryValues", registryValuesColumns, null, registryValuesIndexInfo);

                        CreateForeigenKeys(conn, "RegistryValues", "RegistryDepartment", "DepartmentID");
                        CreateForeigenKeys(conn, "RegistryValues", "RegistrySet", "RegistrySetGUID");
                        // The index checks below are skipped on this path.
                        return;
                    }

                    // For an existing schema, each missing index is created from its definition
                    // above.
                    if (!(ATMSSQLDataServices.CheckIndexExists(conn, "RegistryValues", "IDX_DepartmentID")))
                    {
                        using (SqlCommand cmd = new SqlCommand(registryValuesIndexInfo[0].GetCreateIndexSQLString(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    if (!(ATMSSQLDataServices.CheckIndexExists(conn, "RegistryDepartment", "IDX_UserGUID")))
                    {
                        using (SqlCommand cmd = new SqlCommand(registryDepartmentIndexInfo[0].GetCreateIndexSQLString(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    if (!(ATMSSQLDataServices.CheckIndexExists(conn, "RegistryDepartment", "IDX_ComputerGUID")))
                    {
                        using (SqlCommand cmd = new SqlCommand(registryDepartmentIndexInfo[1].GetCreateIndexSQLString(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    if (!(ATMSSQLDataServices.CheckIndexExists(conn, "RegistrySet", "IDX_RegistrySetName")))
                    {
                        using (SqlCommand cmd = new SqlCommand(registrySetIndexInfo[0].GetCreateIndexSQLString(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the ATDataConnection that every database method in this class uses.
        /// </summary>
        private ATDataConnection GetDBConnection()
        {
            if (this.m_connectionString.Length == 0)
            {
                return ATDataServices.GetDBConnection("Main");
            }
            else
            {
                SqlConnection cnt = new SqlConnection(this.m_connectionString); ;
                return new ATDataConnection(cnt);
            }
        }

        /// <summary>
        /// Leaves the connection string empty, so calls use the shared connection named "Main".
        /// </summary>
        public ATRegistryDataAccessMSSQL()
        {
            this.m_connectionString = "";
        }
    }
}
#endregion
