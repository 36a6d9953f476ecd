// Replacement for the maker's PostgreSQL provider, which no registry serves: only the members that the
// CRM demo and the sync library call, handing the real work on to Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
  /// <summary>
  /// DbConnection's Database has no setter; this level lets PgSqlConnection give it one.
  /// </summary>
  public abstract class PgSqlConnectionBase : DbConnection
  {
    public override string Database
    {
      get { return ((PgSqlConnection)this).Database; }
    }
  }

  public class PgSqlConnection : PgSqlConnectionBase
  {
    private readonly DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
    private NpgsqlConnection inner;

    public PgSqlConnection()
    {
    }

    public PgSqlConnection(string connectionString)
    {
      ConnectionString = connectionString;
    }

    public object Owner { get; set; }

    public string Name { get; set; }

    internal NpgsqlConnection Inner
    {
      get { return inner; }
    }

    /// <summary>
    /// Keywords are Npgsql's, plus Schema, which becomes the search path.
    /// </summary>
    public override string ConnectionString
    {
      get { return settings.ConnectionString; }
      set { settings.ConnectionString = value; }
    }

    /// <summary>
    /// Set on an open connection, it reconnects to the new database; empty means the server's default.
    /// </summary>
    public new string Database
    {
      get { return Setting("Database"); }
      set { Change("Database", value); }
    }

    /// <summary>
    /// The schema that unqualified names resolve to; set on an open connection, it applies at once.
    /// </summary>
    public string Schema
    {
      get { return Setting("Schema"); }
      set { Change("Schema", value); }
    }

    public override string DataSource
    {
      get { return Setting("Host"); }
    }

    public override string ServerVersion
    {
      get { return inner.ServerVersion; }
    }

    public override ConnectionState State
    {
      get { return inner == null ? ConnectionState.Closed : inner.State; }
    }

    public override void Open()
    {
      if (State == ConnectionState.Open)
        return;
      Connect();
      OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
    }

    public override void Close()
    {
      if (inner == null)
        return;
      inner.Dispose();
      inner = null;
      OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
    }

    public override void ChangeDatabase(string databaseName)
    {
      Database = databaseName;
    }

    public new PgSqlTransaction BeginTransaction(IsolationLevel isolationLevel)
    {
      return (PgSqlTransaction)BeginDbTransaction(isolationLevel);
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
    {
      return new PgSqlTransaction(this, PgSqlException.Translate(() => inner.BeginTransaction(isolationLevel)));
    }

    protected override DbCommand CreateDbCommand()
    {
      return new PgSqlCommand(null, this);
    }

    /// <summary>
    /// The collections the sync library reads, filtered by position as in <see cref="SchemaQueries"/>.
    /// </summary>
    public override DataTable GetSchema(string collectionName, string[] restrictionValues)
    {
      string[] query;
      // Only these six collections are served in this stub, and any other name throws; the
      // provider's connection also answers standard ones such as MetaDataCollections.
      if (!SchemaQueries.TryGetValue(collectionName, out query))
        throw new NotSupportedException("Schema collection " + collectionName + " is not supported.");
      PgSqlCommand command = new PgSqlCommand(null, this);
      List<string> conditions = new List<string>();
      for (int i = 0; restrictionValues != null && i < restrictionValues.Length; i++)
        if (restrictionValues[i] != null)
        {
          conditions.Add(query[i + 2] + " = :r" + i);
          command.Parameters.Add(new PgSqlParameter { ParameterName = "r" + i, Value = restrictionValues[i] });
        }
      command.CommandText = query[0] + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "") + " ORDER BY " + query[1];
      DataTable table = new DataTable(collectionName);
      using (DbDataReader reader = command.ExecuteReader())
        table.Load(reader);
      // A name given without its schema reaches only the first schema on the search path that holds it.
      int schemaSlot = Array.FindIndex(query, 2, column => column.EndsWith("_schema")) - 2;
      if (conditions.Count > 0 && schemaSlot < restrictionValues.Length && restrictionValues[schemaSlot] == null)
      {
        string[] path = (string[])new PgSqlCommand("SELECT current_schemas(true)", this).ExecuteScalar();
        string reached = Array.Find(path, schema => table.Select("[Schema] = '" + schema.Replace("'", "''") + "'").Length > 0);
        foreach (DataRow row in table.Select())
          if (!Equals(row["Schema"], reached))
            table.Rows.Remove(row);
      }
      return table;
    }

    /// <summary>
    /// Per collection: the query, its order, then the column that each restriction position filters.
    /// </summary>
    private static readonly Dictionary<string, string[]> SchemaQueries = new Dictionary<string, string[]>
    {
      { "Tables", new[] { "SELECT table_schema AS \"Schema\", table_name AS \"Name\", table_type AS \"Type\" FROM information_schema.tables",
        "1, 2", "table_schema", "table_name", "table_type" } },
      { "Columns", new[] { "SELECT table_schema AS \"Schema\", table_name AS \"Table\", column_name AS \"Name\", ordinal_position::int AS \"Position\", " +
        "data_type AS \"TypeName\", character_maximum_length::int AS \"Length\", numeric_precision::int AS \"Precision\", numeric_scale::int AS \"Scale\", " +
        "is_nullable = 'YES' AS nullable FROM information_schema.columns", "1, 2, 4", "table_schema", "table_name", "column_name" } },
      { "Sequences", new[] { "SELECT sequence_schema AS \"Schema\", sequence_name AS \"Name\", data_type AS \"Type\", increment AS \"Increment\" FROM information_schema.sequences",
        "1, 2", "sequence_schema", "sequence_name", "data_type", "increment" } },
      { "Functions", new[] { "SELECT routine_schema AS \"Schema\", routine_name AS \"Name\", specific_name AS \"SpecificName\", data_type AS \"ReturnType\", " +
        "external_language AS \"Language\" FROM information_schema.routines", "1, 2", "routine_schema", "routine_name", "specific_name", "data_type", "external_language" } },
      { "Triggers", new[] { "SELECT trigger_catalog AS \"Catalog\", trigger_schema AS \"Schema\", event_object_schema AS \"TableSchema\", event_object_table AS \"Table\", " +
        "event_manipulation AS \"Event\", action_timing AS \"Timing\", trigger_name AS \"Name\" FROM information_schema.triggers", "2, 7",
        "trigger_catalog", "trigger_schema", "event_object_schema", "event_object_table", "event_manipulation", "action_timing", "trigger_name" } },
      { "Arguments", new[] { "SELECT r.routine_schema AS \"Schema\", r.routine_name AS \"Procedure\", p.parameter_name AS \"Name\", p.ordinal_position::int AS \"Position\", " +
        "p.udt_name AS \"TypeName\", p.data_type AS \"DataType\", p.character_maximum_length::int AS \"Length\", p.numeric_precision::int AS \"Precision\", " +
        "p.numeric_scale::int AS \"Scale\", p.parameter_mode AS \"Direction\" FROM information_schema.parameters p JOIN information_schema.routines r ON r.specific_schema = p.specific_schema AND r.specific_name = p.specific_name",
        "r.specific_name, 4", "r.routine_schema", "r.routine_name", "p.parameter_name", "p.ordinal_position", "p.udt_name" } },
    };

    private string Setting(string key)
    {
      object value;
      return settings.TryGetValue(key, out value) ? (string)value : string.Empty;
    }

    private void Change(string key, string value)
    {
      settings[key] = value;
      if (inner != null)
      {
        inner.Dispose();
        Connect();
      }
    }

    private void Connect()
    {
      NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
      foreach (string key in settings.Keys)
        if (!string.IsNullOrEmpty((string)settings[key]))
          builder[key.Equals("schema", StringComparison.OrdinalIgnoreCase) ? "Search Path" : key] = settings[key];
      NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString);
      PgSqlException.Translate(() => { connection.Open(); return 0; });
      inner = connection;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        Close();
      base.Dispose(disposing);
    }
  }
}
