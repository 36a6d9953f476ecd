using System.Data.Common;
using System.Data;
using Devart.Data.Synchronization;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// Represents the methods and properties that help synchronize a Devart PostgreSql database.
  /// </summary>
  public class PgSqlSyncProvider : DbSyncProviderBase
  {
    /// <summary>
    /// Initializes a new instance of the Devart.Data.PostgreSql.Synchronization.PgSqlSyncProvider class.
    /// </summary>
    public PgSqlSyncProvider()
      : base(null, null)
    {
    }
    
    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncProvider class specifying the scope name and the connection.
    /// </summary>
    public PgSqlSyncProvider(string scopeName, PgSqlConnection connection)
      : base(scopeName, connection, string.Empty, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncProvider class specifying the scope name, object prefix, and the connection.
    /// </summary>
    public PgSqlSyncProvider(string scopeName, PgSqlConnection connection, string objectPrefix)
      : base(scopeName, connection, objectPrefix, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of Devart.Data.PostgreSql.Synchronization.PgSqlSyncProvider class specifying the scope name, object prefix, object schema, and the connection.
    /// </summary>
    public PgSqlSyncProvider(string scopeName, PgSqlConnection connection, string objectPrefix, string objectSchema)
      : base(scopeName, connection, objectPrefix, objectSchema)
    {
    }

    /// <summary>
    /// Each operation runs over the PostgreSQL sync connection, which supplies the quoting and
    /// naming rules.
    /// </summary>
    internal override SyncConnection CreateSyncConnection(DbConnection connection)
    {
      return new PgSqlSyncConnection(connection);
    }

    /// <summary>
    /// Applying changes and enumerating them both run at Serializable, so the sync can't see rows
    /// changed halfway through a batch.
    /// </summary>
    protected override IDbTransaction CreateApplicationTransaction()
    {
      return Connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
    }

    protected override IDbTransaction CreateEnumerationTransaction()
    {
      return Connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
    }
  }
}
