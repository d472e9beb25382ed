/*
 * Extends dbo.EfGraphApp with redirect, domain, permission, purpose and notification-listener
 * columns, makes ClientSecret nullable, and drops AuthorizationRedirectUrl. Down reverses each
 * step in the opposite order.
 */
namespace CALBEREL.Atlas.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EfGraphApp_V2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EfGraphApp", "AuthorizationRedirectUri", c => c.String(maxLength: 1024));
            AddColumn("dbo.EfGraphApp", "Domain", c => c.String(maxLength: 256));
            // This int column is non-nullable and not an identity, with a default of 1, so rows
            // already in the table get 1.
            AddColumn("dbo.EfGraphApp", "PermissionType", c => c.Int(false, false, 1));
            AddColumn("dbo.EfGraphApp", "NotificationsActivated", c => c.Boolean(false));
            AddColumn("dbo.EfGraphApp", "NotificationsListenerHost", c => c.String(maxLength: 126));
            AddColumn("dbo.EfGraphApp", "NotificationsListenerPort", c => c.Int());
            AddColumn("dbo.EfGraphApp", "NotificationsUrl", c => c.String(maxLength: 1024));
            AddColumn("dbo.EfGraphApp", "Purpose", c => c.Int(false, false, 1));
            // The 256-character limit stays the same, but no nullable argument is given, so the
            // column becomes nullable.
            AlterColumn("dbo.EfGraphApp", "ClientSecret", c => c.String(maxLength: 256));
            // Dropping the column discards its values, and Up copies nothing into
            // AuthorizationRedirectUri.
            DropColumn("dbo.EfGraphApp", "AuthorizationRedirectUrl");
        }
        
        public override void Down()
        {
            // The column comes back as non-nullable, so the placeholder default fills every
            // existing row.
            AddColumn("dbo.EfGraphApp", "AuthorizationRedirectUrl", c => c.String(false, 1024, defaultValue: "DummyAuthorizationRedirectUrl"));
            // Setting ClientSecret back to non-nullable fails if any row still holds a null in it.
            AlterColumn("dbo.EfGraphApp", "ClientSecret", c => c.String(false, 256));
            DropColumn("dbo.EfGraphApp", "Purpose");
            DropColumn("dbo.EfGraphApp", "NotificationsUrl");
            DropColumn("dbo.EfGraphApp", "NotificationsListenerPort");
            DropColumn("dbo.EfGraphApp", "NotificationsListenerHost");
            DropColumn("dbo.EfGraphApp", "NotificationsActivated");
            DropColumn("dbo.EfGraphApp", "PermissionType");
            DropColumn("dbo.EfGraphApp", "Domain");
            DropColumn("dbo.EfGraphApp", "AuthorizationRedirectUri");
        }
    }
}
