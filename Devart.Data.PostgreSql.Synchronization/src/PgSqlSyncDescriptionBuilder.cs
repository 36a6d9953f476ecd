using Microsoft.Synchronization.Data;
using System.Collections.ObjectModel;
using Devart.Data.Synchronization;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// Make sync scope, table descriptions from a Devart PostgreSql database.
  /// </summary>
  public class PgSqlSyncDescriptionBuilder
  {
    /// <overloads>
    ///  Get synchronization scope description from a Devart PostgreSql database.
    /// </overloads>
    /// <summary>
    /// Gets a synchronization scope description from a Devart PostgreSql database.
    /// </summary>
    /// <param name="scopeName">The name of a synchronization scope.</param>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param>
    /// <remarks>
    /// Object prefix will be composed of database name and schema of user wich has created the scope. 
    /// Object schema is default and equals to user name in upper case.
    /// </remarks>
    /// <returns>The description of a synchronization scope.</returns> 
    public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, PgSqlConnection connection)
    {
      // The prefix and schema are left empty, so the defaults described above are applied.
      PgSqlSyncConnection syncConnection = new PgSqlSyncConnection(connection);
      return SyncDescriptionBuilder.GetDescriptionForScope(syncConnection, string.Empty, string.Empty, scopeName);
    }

    /// <summary>
    /// Gets a synchronization scope description from a Devart PostgreSql database.
    /// </summary>
    /// <param name="scopeName">The name of a synchronization scope.</param>
    /// <param name="objectPrefix">The scope object prefix.</param>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param>
    /// <remarks>
    /// Object schema is default and equals to user name in upper case.
    /// </remarks>
    /// <returns>The description of a synchronization scope.</returns> 
    public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, string objectPrefix, PgSqlConnection connection)
    {
      PgSqlSyncConnection syncConnection = new PgSqlSyncConnection(connection);
      // Only the schema is left empty, so the default schema is used.
      return SyncDescriptionBuilder.GetDescriptionForScope(syncConnection, objectPrefix, string.Empty, scopeName);
    }

    /// <summary>
    /// Gets a synchronization scope description from a Devart PostgreSql database.
    /// </summary>
    /// <param name="scopeName">The name of a synchronization scope.</param>
    /// <param name="objectPrefix"> The scope object prefix.</param>
    /// <param name="objectSchema">The scope object schema.</param>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param>
    /// <returns>The description of a synchronization scope.</returns> 
    public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, string objectPrefix, string objectSchema, PgSqlConnection connection)
    {
      PgSqlSyncConnection syncConnection = new PgSqlSyncConnection(connection);
      return SyncDescriptionBuilder.GetDescriptionForScope(syncConnection, objectPrefix, objectSchema, scopeName);
    }

    /// <overloads>
    /// Gets a synchronization table description from a Devart PostgreSql database.
    /// </overloads>

    /// <summary>
    /// Gets a synchronization table description from a Devart PostgreSql database.
    /// </summary>
    /// <param name="tableName">The name of a PostgreSql table.</param>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param>
    /// <returns>The description of a synchronization table.</returns> 
    public static DbSyncTableDescription GetDescriptionForTable(string tableName, PgSqlConnection connection)
    {
      // Builds the description from the table's metadata, read over a new sync connection.
      return SyncDescriptionBuilder.GetDescriptionForTable(new PgSqlSyncConnection(connection), tableName);
    }

    /// <summary>
    /// Gets a synchronization table description from a Devart PostgreSql database.
    /// </summary>
    /// <param name="tableName">The name of a PostgreSql table.</param>
    /// <param name="columnNames">A list of table columns which need to be synchronized.</param>
    /// <param name="connection">The connection to a Devart PostgreSql database.</param>
    /// <returns>The description of a synchronization table.</returns> 
    public static DbSyncTableDescription GetDescriptionForTable(string tableName, Collection<string> columnNames, PgSqlConnection connection)
    {
      // Only the listed columns are described. Primary keys are still picked up from the table
      // itself.
      return SyncDescriptionBuilder.GetDescriptionForTable(new PgSqlSyncConnection(connection), tableName, columnNames);
    }
  }
}
