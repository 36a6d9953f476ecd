using Microsoft.Synchronization.Data;
using Devart.Data.Synchronization;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// The class provisions Synchronization into table within a Devart PostgreSql database.
  /// </summary>
  public class PgSqlSyncTableProvisioning : SyncTableProvisioning
  {
    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncTableProvisioning class specifying a connection to a specific Devart PostgreSql database and a target table description.
    /// </summary>
    /// <param name="connection">A connection to a Devart PostgreSql database.</param>
    /// <param name="tableDescription">A table description that specifies the table and columns to provision.</param>
    public PgSqlSyncTableProvisioning(PgSqlConnection connection, DbSyncTableDescription tableDescription)
      :base (new PgSqlSyncConnection(connection), tableDescription)
    {
    }

    /// <summary>
    /// Lets scope provisioning hand over its own sync connection rather than wrap a new one.
    /// </summary>
    internal PgSqlSyncTableProvisioning(SyncConnection connection, DbSyncTableDescription tableDescription)
      : base(connection, tableDescription)
    {
    }

    /// <summary>
    /// Provisions the table within the specified transaction.
    /// </summary>
    /// <param name="transaction">The transaction in which the provisioning is performed.</param>
    public void Apply(PgSqlTransaction transaction)
    {
      // Runs the provisioning commands inside the given transaction, so they can be committed or
      // rolled back with it.
      base.Apply(transaction);
    }
  }
}
