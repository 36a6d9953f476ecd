// Part of the replacement for the maker's sync provider base (see SyncConnection.cs).
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Synchronization.Data;

namespace Devart.Data.Synchronization
{
  /// <summary>
  /// Provisions a scope: the store objects, each table's objects unless another scope made them
  /// already, and the scope's configuration.
  /// </summary>
  public abstract class SyncScopeProvisioning
  {
    protected SyncConnection syncConnection;
    private readonly DbConnection connection;
    private readonly DbSyncScopeDescription scopeDescription;

    protected SyncScopeProvisioning(DbConnection connection, DbSyncScopeDescription scopeDescription, SyncScopeProvisioningType provisioningType)
    {
      this.connection = connection;
      this.scopeDescription = scopeDescription;
      syncConnection = CreateSyncConnection(connection);
    }

    internal abstract SyncConnection CreateSyncConnection(DbConnection connection);

    protected abstract SyncTableProvisioning CreateTableProvisioning(DbConnection connection, DbSyncTableDescription tableDescription);

    public void Apply()
    {
      syncConnection.ObjectPrefix = scopeDescription.ObjectPrefix ?? string.Empty;
      syncConnection.ObjectSchema = scopeDescription.ObjectSchema;
      syncConnection.BeginConnection();
      try
      {
        syncConnection.CreateStoreObjects();
        SyncProviderScopeConfiguration configuration = new SyncProviderScopeConfiguration { ScopeName = scopeDescription.ScopeName };
        configuration.AdapterConfigurations.AddRange(scopeDescription.Tables.Select(t => CreateTableProvisioning(connection, t).CreateTableObjects()));
        syncConnection.WriteConfiguration(configuration);
      }
      finally
      {
        syncConnection.EndConnection();
      }
    }
  }

  /// <summary>
  /// Provisions one table: its tracking table, the triggers that record its changes there, and the
  /// procedures that read and apply them. Objects that exist are left as they are.
  /// </summary>
  public abstract class SyncTableProvisioning
  {
    private readonly SyncConnection syncConnection;
    private readonly DbSyncTableDescription tableDescription;

    protected SyncTableProvisioning(SyncConnection connection, DbSyncTableDescription tableDescription)
    {
      syncConnection = connection;
      this.tableDescription = tableDescription;
    }

    /// <summary>
    /// Provisions the table, and the store objects it needs, within the transaction.
    /// </summary>
    public void Apply(IDbTransaction transaction)
    {
      syncConnection.Transaction = (DbTransaction)transaction;
      try
      {
        syncConnection.CreateStoreObjects();
        CreateTableObjects();
      }
      finally
      {
        syncConnection.Transaction = null;
      }
    }

    internal SyncAdapterConfiguration CreateTableObjects()
    {
      SyncConnection c = syncConnection;
      string table = tableDescription.TableName;
      SyncAdapterConfiguration configuration = new SyncAdapterConfiguration
      {
        TableName = c.GetTableName(table),
        TrackingTableName = c.GetTableObjectName(table, SyncObjectType.TrackingTable),
        InsertTriggerName = c.GetTableObjectName(table, SyncObjectType.TriggerInsert),
        UpdateTriggerName = c.GetTableObjectName(table, SyncObjectType.TriggerUpdate),
        DeleteTriggerName = c.GetTableObjectName(table, SyncObjectType.TriggerDelete),
        SelectChangesProcName = c.GetTableObjectName(table, SyncObjectType.SelectChanges),
        ApplyChangesProcName = c.GetTableObjectName(table, SyncObjectType.ApplyChanges),
      };
      TableTemplateParameters parameters = c.CreateTableTemplateParameters(configuration.TableName, configuration.TrackingTableName,
        c.GetTableObjectName(table, SyncObjectType.TrackingTable, false),
        tableDescription.Columns, Enumerable.Empty<DbSyncColumnDescription>(), Enumerable.Empty<DbParameter>(), null);
      Create(SyncObjectType.TrackingTable, configuration.TrackingTableName, parameters);
      Create(SyncObjectType.TriggerInsert, configuration.InsertTriggerName, parameters);
      Create(SyncObjectType.TriggerUpdate, configuration.UpdateTriggerName, parameters);
      Create(SyncObjectType.TriggerDelete, configuration.DeleteTriggerName, parameters);
      Create(SyncObjectType.SelectChanges, configuration.SelectChangesProcName, parameters);
      Create(SyncObjectType.ApplyChanges, configuration.ApplyChangesProcName, parameters);
      return configuration;
    }

    private void Create(SyncObjectType type, string name, TableTemplateParameters parameters)
    {
      if (!syncConnection.ObjectExists(type, name))
        syncConnection.CreateObject(type, name, parameters);
    }
  }
}
