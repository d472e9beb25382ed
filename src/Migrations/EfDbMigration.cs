/*
 * Configures Entity Framework code-first migrations for EfDbContext with automatic migrations
 * switched off and the command timeout taken from the configuration. It points the migrations at
 * the main database by locating an atlas.xml in the build tree and reading
 * Databases/Main/@connection from it. Create builds the context even when its parameterless
 * constructor is not public.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Data.Entity.Migrations;
    using System.IO;
    using System.Linq;
    using System.Xml.XPath;

    using CALBEREL.Atlas;
    using CALBEREL.Atlas.Config;
    using CALBEREL.Atlas.EfDataModel;

    internal sealed class EfDbMigration : DbMigrationsConfiguration<EfDbContext>, System.Data.Entity.Infrastructure.IDbContextFactory<EfDbContext>
    {
        public EfDbMigration()
        {
            AutomaticMigrationsEnabled = false;
            
            // set Timeout from atlas.xml
            this.CommandTimeout = ATConfigFile.DatabaseMigrationSQLTimeOut;

            DirectoryInfo curDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            DirectoryInfo[] existingDirs = null;
            FileInfo[] existingFiles = null;
            bool fileFound = false;
            
            // The search climbs one parent per pass. From C:\repo\bin\Debug it probes
            // C:\repo\bin\Debug\_Build, then C:\repo\bin\_Build, then
            // C:\repo\_Build\release\server\atlas.xml. Past the root Parent is null, so the loop
            // ends with fileFound false and TargetDatabase is not set.
            while (curDirectory != null && !fileFound)
            {
                if ((existingDirs = curDirectory.GetDirectories("_Build")).Length.Equals(1))
                {
                    if ((existingDirs = existingDirs[0].GetDirectories("release")).Length.Equals(1))
                    {
                        if ((existingDirs = existingDirs[0].GetDirectories("server")).Length.Equals(1))
                        {
                            fileFound = (existingFiles = existingDirs[0].GetFiles("atlas.xml")).Length.Equals(1);
                        }
                    }
                }

                if (!fileFound) { curDirectory = curDirectory.Parent; }
            }

            if (fileFound)
            {
                // Init connection string
                XPathDocument xpathDoc = new XPathDocument(existingFiles[0].FullName);
                XPathNavigator nav = xpathDoc.CreateNavigator().SelectSingleNode("//configuration/Databases/Main/@connection");
                
                // If the file lacks the connection attribute, TargetDatabase keeps its default.
                if (nav != null) { this.TargetDatabase = new System.Data.Entity.Infrastructure.DbConnectionInfo(nav.Value, "System.Data.SqlClient"); }
            }
        }

        /// <summary>
        /// Passing true to CreateInstance allows a non-public parameterless constructor of
        /// EfDbContext to be used.
        /// </summary>
        public EfDbContext Create()
        { return (EfDbContext)Activator.CreateInstance(typeof(EfDbContext), true); }

        protected override void Seed(EfDbContext context)
        { return; }
    }
}
