// Replacement for the sync framework's description types, which no registry serves: only the members
// that the PostgreSQL sync library and its base read.
using System.Collections.ObjectModel;

namespace Microsoft.Synchronization.Data
{
  /// <summary>
  /// A scope: its tables, and the prefix and schema of the objects that provisioning makes for it.
  /// </summary>
  public class DbSyncScopeDescription
  {
    public DbSyncScopeDescription(string scopeName)
    {
      ScopeName = scopeName;
      Tables = new Collection<DbSyncTableDescription>();
    }

    public string ScopeName { get; private set; }

    public string ObjectPrefix { get; set; }

    public string ObjectSchema { get; set; }

    public Collection<DbSyncTableDescription> Tables { get; private set; }
  }

  public class DbSyncTableDescription
  {
    public DbSyncTableDescription(string tableName)
    {
      TableName = tableName;
      Columns = new Collection<DbSyncColumnDescription>();
    }

    public string TableName { get; private set; }

    public Collection<DbSyncColumnDescription> Columns { get; private set; }
  }

  public class DbSyncColumnDescription
  {
    public string UnquotedName { get; set; }

    public string Type { get; set; }

    /// <summary>
    /// The length of a character type, empty when the type has none.
    /// </summary>
    public string Size { get; set; }

    public int Precision { get; set; }

    public int Scale { get; set; }

    public bool IsNullable { get; set; }

    public bool IsPrimaryKey { get; set; }
  }

  public enum SyncScopeProvisioningType
  {
    Default
  }
}
