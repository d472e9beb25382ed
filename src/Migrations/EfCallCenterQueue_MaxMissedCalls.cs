/*
 * Adds a required MaxMissedCalls column to queues and fills it from each queue's Extensions text,
 * then runs overrides.
 */
using System;
using System.Data.Entity.Migrations;

namespace CALBEREL.Atlas.Migrations
{
    public partial class EfCallCenterQueue_MaxMissedCalls : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfCallCenterQueue", "MaxMissedCalls", c => c.Int(nullable: false));

            // Queues with no MaxMissedCalls entry get 3; rows whose Extensions is NULL match
            // neither this nor the next update.
            Sql(@"Update [dbo].[EfCallCenterQueue] set MaxMissedCalls = 3 where Extensions not like '%MaxMissedCalls=%'");
            // Extensions is split on ';' into XML nodes, and text after the first '=' is kept. For
            // example, "MaxMissedCalls=5" has length 16 with '=' at 15, so the value is "5".
            Sql(@"UPDATE a
                SET a.MaxMissedCalls=b.MaxMissedCallsOriginalValue
                FROM  [dbo].[EfCallCenterQueue] AS a
                INNER JOIN 
                (
                    select QueueId, right([DATA],(len([DATA])-charindex('=',[DATA]))) as MaxMissedCallsOriginalValue 
					from [EfCallCenterQueue]
                    cross apply 
					(
					SELECT Split.a.value('.', 'NVARCHAR(MAX)') DATA
						FROM
						(
							SELECT CAST('<X>'+REPLACE(Extensions, ';', '</X><X>')+'</X>' AS XML) AS String
						) AS A
						CROSS APPLY String.nodes('/X') AS Split(a)) spl           
					where DATA like '%MaxMissedCalls%'
                )
                AS b
                ON a.QueueId=b.QueueId");

            // Runs last, so queues with Strategy 0 end at 0 whatever the earlier updates set.
            Sql(@"Update [dbo].[EfCallCenterQueue] set MaxMissedCalls = 0 where Strategy = 0");
        }
        
        public override void Down()
        {
            DropColumn("dbo.EfCallCenterQueue", "MaxMissedCalls");
        }
    }
}
