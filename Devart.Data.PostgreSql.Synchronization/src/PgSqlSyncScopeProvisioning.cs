using System.Data.Common;
using Microsoft.Synchronization.Data;
using Devart.Data.Synchronization;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// Provisions Synchronization into the scope within a Devart PostgreSql database.
  /// </summary>
  /// <remarks>
  /// <para>When <see cref="M:Microsoft.Synchronization.Data.DbSyncScopeProvisioning.Apply"/> is
  /// called, the following actions are taken to provision the scope:
  /// <ol>
  /// <li>Create store objects on server. Server has same structure with client.</li>
  /// <ul>
  /// <li>Table</li>
  /// <ul>
  /// <li>Column</li>
  /// </ul>
  /// <li>Trigger</li>
  /// <li>Sequence</li>
  /// <li>Procedure</li>
  /// <li>Type</li>
  /// </ul>
  /// </ol>
  /// </para></remarks>
  public class PgSqlSyncScopeProvisioning : SyncScopeProvisioning
  {
    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncScopeProvisioning class specifying a connection to a specific Devart PostgreSql database.
    /// </summary>
    public PgSqlSyncScopeProvisioning(PgSqlConnection connection)
      : this(connection, null, SyncScopeProvisioningType.Default)
    {
    }

    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncScopeProvisioning class specifying a connection to a specific Devart PostgreSql database and a target scope description.
    /// </summary>
    /// <param name="connection">the connection to a Devart PostgreSql database.</param>
    /// <param name="scopeDescription">A scope description that defines the scope to be synchronized.</param>
    public PgSqlSyncScopeProvisioning(PgSqlConnection connection, DbSyncScopeDescription scopeDescription)
      :this (connection, scopeDescription, SyncScopeProvisioningType.Default)
    {
    }

    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncScopeProvisioning class specifying a connection to a specific Devart PostgreSql database and a provisioning type.
    /// </summary>
    /// <param name="connection">the connection to a Devart PostgreSql database.</param>
    /// <param name="provisioningType">The type of provisioning to perform.</param>
    public PgSqlSyncScopeProvisioning(PgSqlConnection connection, SyncScopeProvisioningType provisioningType)
      : this(connection, null, provisioningType)
    {
    }

    /// <summary>
    /// Initailizes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncScopeProvisioning class specifying a connection to a specific Devart PostgreSql database, a target scope description, and a provisioning type.
    /// </summary>
    /// <param name="connection">the connection to a Devart PostgreSql database.</param>
    /// <param name="scopeDescription">A scope description that defines the scope to be synchronized.</param>
    /// <param name="provisioningType">The type of provisioning to perform.</param>
    public PgSqlSyncScopeProvisioning(PgSqlConnection connection, DbSyncScopeDescription scopeDescription, SyncScopeProvisioningType provisioningType)
      : base(connection, scopeDescription, provisioningType)
    {
    }

    /// <summary>
    /// The provisioning creates its objects with the PostgreSQL naming and template rules.
    /// </summary>
    internal override SyncConnection CreateSyncConnection(DbConnection connection)
    {
      return new PgSqlSyncConnection(connection);
    }

    /// <summary>
    /// The tables share the scope's sync connection, so their objects are created over the same
    /// connection and its state. The connection argument is not used.
    /// </summary>
    protected override SyncTableProvisioning CreateTableProvisioning(DbConnection connection, DbSyncTableDescription tableDescription)
    {
      return new PgSqlSyncTableProvisioning(syncConnection, tableDescription);
    }
  }
}
