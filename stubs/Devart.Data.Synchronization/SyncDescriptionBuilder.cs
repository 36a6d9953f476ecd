// Part of the replacement for the maker's sync provider base (see SyncConnection.cs).
using System.Collections.ObjectModel;
using Microsoft.Synchronization.Data;

namespace Devart.Data.Synchronization
{
  public static class SyncDescriptionBuilder
  {
    /// <summary>
    /// A new scope of that name whose objects take the prefix and schema given; the caller adds its
    /// tables.
    /// </summary>
    public static DbSyncScopeDescription GetDescriptionForScope(SyncConnection connection, string objectPrefix, string objectSchema, string scopeName)
    {
      return new DbSyncScopeDescription(scopeName) { ObjectPrefix = objectPrefix, ObjectSchema = objectSchema };
    }

    public static DbSyncTableDescription GetDescriptionForTable(SyncConnection connection, string tableName)
    {
      return connection.DescribeTable(tableName, null);
    }

    public static DbSyncTableDescription GetDescriptionForTable(SyncConnection connection, string tableName, Collection<string> columnNames)
    {
      return connection.DescribeTable(tableName, columnNames);
    }
  }
}
