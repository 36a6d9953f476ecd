using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Synchronization.Data;
using Devart.Data.Synchronization;
using Devart.Data.Synchronization.Extensions;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// Removes Synchronization from the scope within a Devart PostgreSql database.
  /// </summary>
  /// <remarks>
  /// <para>When <see cref="M:Microsoft.Synchronization.Data.SyncScopeDeprovisioning.RemoveProvisioning"/> is
  ///  called, the following actions are taken:
  /// <ol>
  /// <li>Delete store objects from server. Server has same structure with client.</li>
  /// <ul>
  /// <li>Table</li>
  /// <li>Trigger</li>
  /// <li>Sequence</li>
  /// <li>Procedure</li>
  /// </ul>
  /// <li>Remove scope element.</li>
  /// </ol>
  /// </para></remarks>
  public class PgSqlSyncScopeDeprovisioning : SyncScopeDeprovisioning
  {
    /// <summary>
    /// Initializes a new instance of the Devart.Data.PostgreSql.Synchronization.PgSqlSyncScopeDeprovisioning class specifying a connection to a specific Devart PostgreSql database.
    /// </summary>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param> 
    public PgSqlSyncScopeDeprovisioning(PgSqlConnection connection)
      : base(connection)
    {
    }

    internal override SyncConnection CreateSyncConnection(DbConnection connection)
    {
      return new PgSqlSyncConnection(connection);
    }

    /// <summary>
    /// Only triggers whose table is not covered by any other scope are dropped, so a table shared
    /// with another scope keeps its change tracking.
    /// </summary>
    protected override void DropTriggers(SyncProviderScopeConfiguration configuration)
    {
      Dictionary<string, List<string>> uniqueScopeTriggers = GetUniqueScopeTriggers(configuration);
      foreach (var tableTriggers in uniqueScopeTriggers)
      {
        foreach (string triggerName in tableTriggers.Value)
          syncConnection.DropTrigger(tableTriggers.Key, triggerName);
      }
    }

    /// <summary>
    /// Builds a map from table name to trigger names over every configuration except the given one.
    /// Where several configurations list the same table, only the first one's triggers are kept.
    /// </summary>
    private Dictionary<string, List<string>> GetDistinctStoreTriggers(SyncProviderScopeConfiguration exceptConfiguration)
    {
      Dictionary<string, List<string>> tableStoreTriggers = new Dictionary<string, List<string>>();
      foreach (var configuration in GetAllConfigurationWithExcept(exceptConfiguration))
      {
        foreach (var adapterConfiguration in configuration.AdapterConfigurations)
          if (!tableStoreTriggers.ContainsKey(adapterConfiguration.TableName))
          {
            List<string> triggersList = new List<string>();
            triggersList.AddRange(GetAdapterTriggers(adapterConfiguration));
            tableStoreTriggers.Add(adapterConfiguration.TableName, triggersList);
          }
      }
      return tableStoreTriggers;
    }

    /// <summary>
    /// Returns the triggers of this scope's tables, minus every table another scope also tracks.
    /// Example: this scope has A and B and another scope has B, so only A's triggers come back.
    /// </summary>
    private Dictionary<string, List<string>> GetUniqueScopeTriggers(SyncProviderScopeConfiguration scopeConfiguration)
    {
      Dictionary<string, List<string>> distinctTriggers = GetDistinctStoreTriggers(scopeConfiguration);

      // With no scope, the map of every configuration is returned as it stands.
      if (scopeConfiguration == null)
        return distinctTriggers;

      Dictionary<string, List<string>> scopeTiggers = new Dictionary<string, List<string>>();
      foreach (var adapterConfiguration in scopeConfiguration.AdapterConfigurations)
      {
        if (!scopeTiggers.ContainsKey(adapterConfiguration.TableName))
        {
          List<string> triggersList = new List<string>();
          triggersList.AddRange(GetAdapterTriggers(adapterConfiguration));
          scopeTiggers.Add(adapterConfiguration.TableName, triggersList);
        }
      }

      // Removing shared tables here keeps DropTriggers from pulling triggers out from under
      // another scope.
      foreach (var trigger in distinctTriggers)
        if (scopeTiggers.ContainsKey(trigger.Key))
          scopeTiggers.Remove(trigger.Key);

      return scopeTiggers;
    }
  }
}
