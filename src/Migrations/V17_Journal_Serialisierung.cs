using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations 
{
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class V17_Journal_Serialisierung : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources = new ResourceManager(typeof(V17_Journal_Serialisierung));
		
		string IMigrationMetadata.Id
		{
			get { return "201505070918368_V17_Journal_Serialisierung"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
		
		public override void Up()
		{
			AddColumn("dbo.EfJournalEntry", "PartnerCallNumberData", c => c.Binary());
			AddColumn("dbo.EfJournalEntry", "JournalVersion", c => c.Int(nullable: false));
			AddColumn("dbo.EfJournalEntry", "CallData", c => c.Binary());
			DropColumn("dbo.EfJournalEntry", "PartnerCallNumberSerialized");
			DropColumn("dbo.EfJournalEntry", "CallSerialized");
			DropColumn("dbo.EfJournalEntry", "CallHistory");
		}
		
		public override void Down()
		{
			AddColumn("dbo.EfJournalEntry", "CallHistory", c => c.String());
			AddColumn("dbo.EfJournalEntry", "CallSerialized", c => c.String());
			AddColumn("dbo.EfJournalEntry", "PartnerCallNumberSerialized", c => c.String());
			DropColumn("dbo.EfJournalEntry", "CallData");
			DropColumn("dbo.EfJournalEntry", "JournalVersion");
			DropColumn("dbo.EfJournalEntry", "PartnerCallNumberData");
		}
	}
}
