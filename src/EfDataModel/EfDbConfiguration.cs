/*
 * An Entity Framework DbConfiguration whose constructor sets SqlConnectionFactory as the default
 * connection factory, so contexts created without an explicit connection open SQL Server
 * connections.
 */
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace CALBEREL.Atlas.EfDataModel
{
  /// <summary>
  /// Konfiguration für die Datenbankverbindungen
  /// </summary>
  public class EfDbConfiguration : DbConfiguration
  {
    public EfDbConfiguration()
    {
      SetDefaultConnectionFactory(new SqlConnectionFactory());
    }
  }
}
