// Part of the replacement for the maker's sync provider base (see SyncConnection.cs).
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace Devart.Data.Synchronization
{
  /// <summary>
  /// A scope's configuration as it is kept on the server: the objects made for each of its tables.
  /// </summary>
  public class SyncProviderScopeConfiguration
  {
    public string ScopeName { get; set; }

    public List<SyncAdapterConfiguration> AdapterConfigurations { get; set; } = new List<SyncAdapterConfiguration>();
  }

  public class SyncAdapterConfiguration
  {
    public string TableName { get; set; }
    public string TrackingTableName { get; set; }
    public string InsertTriggerName { get; set; }
    public string UpdateTriggerName { get; set; }
    public string DeleteTriggerName { get; set; }
    public string SelectChangesProcName { get; set; }
    public string ApplyChangesProcName { get; set; }
  }

  /// <summary>
  /// Removes a scope. A table that another scope also covers keeps its objects; with the last scope
  /// the store objects go too.
  /// </summary>
  public abstract class SyncScopeDeprovisioning
  {
    protected SyncConnection syncConnection;
    protected IEnumerable<SyncProviderScopeConfiguration> allConfigurationsCache;

    protected SyncScopeDeprovisioning(DbConnection connection)
    {
      syncConnection = CreateSyncConnection(connection);
    }

    internal abstract SyncConnection CreateSyncConnection(DbConnection connection);

    /// <summary>
    /// Drops the triggers of the configuration's tables that no other configuration covers; with no
    /// configuration, the triggers of every configuration.
    /// </summary>
    protected abstract void DropTriggers(SyncProviderScopeConfiguration configuration);

    protected IEnumerable<SyncProviderScopeConfiguration> GetAllConfigurationWithExcept(SyncProviderScopeConfiguration configuration)
    {
      return allConfigurationsCache.Where(c => c != configuration);
    }

    protected IEnumerable<string> GetAdapterTriggers(SyncAdapterConfiguration adapterConfiguration)
    {
      return new[] { adapterConfiguration.InsertTriggerName, adapterConfiguration.UpdateTriggerName, adapterConfiguration.DeleteTriggerName };
    }

    public void RemoveProvisioning(string scopeName)
    {
      syncConnection.BeginConnection();
      try
      {
        allConfigurationsCache = syncConnection.ReadConfigurations();
        SyncProviderScopeConfiguration configuration = SyncConnection.FindConfiguration(allConfigurationsCache, scopeName);
        bool last = allConfigurationsCache.Count() == 1;
        DropTriggers(last ? null : configuration);
        HashSet<string> shared = new HashSet<string>(GetAllConfigurationWithExcept(configuration).SelectMany(c => c.AdapterConfigurations).Select(a => a.TableName));
        foreach (SyncAdapterConfiguration adapter in configuration.AdapterConfigurations.Where(a => !shared.Contains(a.TableName)))
        {
          syncConnection.DropProcedure(adapter.SelectChangesProcName);
          syncConnection.DropProcedure(adapter.ApplyChangesProcName);
          syncConnection.ExecuteCommand("DROP TABLE " + adapter.TrackingTableName);
        }
        syncConnection.DeleteConfiguration(scopeName);
        if (last)
          syncConnection.DropStoreObjects();
      }
      finally
      {
        syncConnection.EndConnection();
      }
    }
  }
}
