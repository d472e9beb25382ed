using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace CALBEREL.Atlas.Migrations {
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class V16_Journal_SessionID : DbMigration, IMigrationMetadata {
		private readonly ResourceManager Resources = new ResourceManager(typeof(V16_Journal_SessionID));
		
		string IMigrationMetadata.Id {
			get { return "201504230941153_V16_Journal_SessionID"; }
		}
		
		string IMigrationMetadata.Source {
			get { return null; }
		}
		
		string IMigrationMetadata.Target {
			get { return Resources.GetString("Target"); }
		}
		
		public override void Up() {
			AddColumn("dbo.EfJournalEntry", "SessionId", c => c.DateTime());
		}
		
		public override void Down() {
			DropColumn("dbo.EfJournalEntry", "SessionId");
		}
	}
}
