// Replacement for the maker's sync provider base, which no registry serves: written from what the
// PostgreSQL sync library calls and overrides. It creates and drops each object from the templates that
// the derived library ships as resources named <template>.sql, and keeps each scope's configuration in
// a table on the server.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Synchronization.Data;
using Devart.Data.Synchronization.Extensions;

namespace Devart.Data.Synchronization
{
  /// <summary>
  /// The objects of a store, by the template that creates them. Type is the timestamp sequence and
  /// ScopeInfo the table of scope configurations; the others are made per table.
  /// </summary>
  public enum SyncObjectType
  {
    Type, ScopeInfo, TrackingTable, TriggerInsert, TriggerUpdate, TriggerDelete, SelectChanges, ApplyChanges,
    Procedure, Sequence, SequenceLastValue, FunctionLastSequenceValue
  }

  /// <summary>
  /// The values a table's templates take, by the names of the placeholders.
  /// </summary>
  public class TableTemplateParameters
  {
    public string Table { get; set; }
    public string TrackingTable { get; set; }
    public string Timestamp { get; set; }
    public string PrimaryKeyColumns { get; set; }
    public string NewPrimaryKeyValues { get; set; }
    public string OldPrimaryKeyValues { get; set; }
    public string TrackingColumnDefinitions { get; set; }
    public string ResultColumnDefinitions { get; set; }
    public string SelectColumns { get; set; }
    public string JoinCondition { get; set; }
    public string ParameterDefinitions { get; set; }
    public string Columns { get; set; }
    public string Parameters { get; set; }
    public string TableUpdateColumns { get; set; }
    public string TablePrimaryKeyCondition { get; set; }
  }

  public abstract class SyncConnection
  {
    private int openings;
    private bool opened;

    protected SyncConnection(DbConnection dbConnection)
    {
      DbConnection = dbConnection;
      ObjectPrefix = string.Empty;
    }

    public DbConnection DbConnection { get; private set; }

    /// <summary>
    /// The transaction that the commands run in, if any.
    /// </summary>
    public DbTransaction Transaction { get; set; }

    public string ObjectPrefix { get; set; }

    public string ObjectSchema { get; set; }

    public abstract string Quote { get; }

    public abstract bool QuoteTable { get; }

    protected abstract int MaxNameLength { get; }

    protected abstract string LocalCreatePeerTimestamp { get; }

    public abstract DbParameter CreateParameter();

    public abstract string EscapeGuid(Guid guid);

    public abstract void DropProcedure(string procedureName);

    public abstract void DropTrigger(string tableName, string triggerName);

    protected abstract string[] GetTableConstraints(string name);

    protected abstract string[] GetSequenceConstraints(string name);

    protected abstract string GetProceduresSchemaCollectionName();

    protected abstract string[] GetTriggerContstraints(string name);

    protected abstract string[] GetProcedureConstraints(string name);

    protected abstract void DeriveParameters(IDbCommand command);

    protected abstract void GetDataType(DataRow columnDesc, out string type, out int length, out int precision, out int scale, out bool nullable);

    protected abstract List<string> GetPrimaryKeys(string tableName);

    protected abstract string GetColumnTypeDefinition(DbSyncColumnDescription column);

    protected abstract string GetFilterParameterDefinition(DbParameter filterParameter);

    protected abstract string GetColumnName(DbSyncColumnDescription column);

    public string EscapeString(string value)
    {
      return "'" + value.Replace("'", "''") + "'";
    }

    /// <summary>
    /// Opens the connection if it is closed; the matching EndConnection closes it again.
    /// </summary>
    public void BeginConnection()
    {
      if (openings++ == 0 && DbConnection.State != ConnectionState.Open)
      {
        DbConnection.Open();
        opened = true;
      }
    }

    public void EndConnection()
    {
      if (--openings == 0 && opened)
      {
        opened = false;
        DbConnection.Close();
      }
    }

    public void ExecuteCommand(string commandText)
    {
      Execute(commandText);
    }

    private DbCommand CreateCommand(string commandText, params object[] values)
    {
      DbCommand command = DbConnection.CreateCommand();
      command.Transaction = Transaction;
      command.CommandText = commandText;
      for (int i = 0; i < values.Length; i++)
      {
        DbParameter parameter = CreateParameter();
        parameter.ParameterName = "p" + i;
        parameter.Value = values[i];
        command.Parameters.Add(parameter);
      }
      return command;
    }

    /// <summary>
    /// A command that calls the procedure, with the parameters that the server lists for it.
    /// </summary>
    internal DbCommand CreateProcedureCommand(string procedureName)
    {
      DbCommand command = CreateCommand(procedureName);
      command.CommandType = CommandType.StoredProcedure;
      DeriveParameters(command);
      return command;
    }

    /// <summary>
    /// Splits [schema.]name, each part quoted or not, into its unquoted parts; the schema is null when
    /// the name has none.
    /// </summary>
    protected void ParseObjectName(string name, out string schema, out string objectName)
    {
      List<string> parts = new List<string>();
      string part = string.Empty;
      bool quoted = false;
      foreach (char c in name)
      {
        if (Quote.IndexOf(c) >= 0)
          quoted = !quoted;
        else if (c == '.' && !quoted)
        {
          parts.Add(part);
          part = string.Empty;
        }
        else
          part += c;
      }
      schema = parts.Count > 0 ? parts[0] : null;
      objectName = part;
    }

    private string QuoteName(string schema, string name)
    {
      if (name.Length > MaxNameLength)
        throw new ArgumentException("The name " + name + " is longer than " + MaxNameLength + " characters.");
      return (string.IsNullOrEmpty(schema) ? string.Empty : Quote + schema + Quote + ".") + Quote + name + Quote;
    }

    /// <summary>
    /// The table's name as it goes into SQL.
    /// </summary>
    internal string GetTableName(string tableName)
    {
      string schema, name;
      ParseObjectName(tableName, out schema, out name);
      return QuoteTable ? QuoteName(schema, name) : tableName;
    }

    /// <summary>
    /// The name of a store object: the prefix, then "sync_" and the object type, in the object schema.
    /// </summary>
    protected string GetFullName(SyncObjectType type)
    {
      return QuoteName(ObjectSchema, ObjectPrefix + "sync_" + type.ToString().ToLowerInvariant());
    }

    /// <summary>
    /// The name of a table's object: the prefix, the table and the object type, in the object schema
    /// when qualified. Triggers live with their table and take no schema.
    /// </summary>
    internal string GetTableObjectName(string tableName, SyncObjectType type, bool qualified = true)
    {
      string schema, name;
      ParseObjectName(tableName, out schema, out name);
      bool inSchema = qualified && !type.ToString().StartsWith("Trigger");
      return QuoteName(inSchema ? ObjectSchema : null, ObjectPrefix + name + "_" + type.ToString().ToLowerInvariant());
    }

    protected bool TableExists(string tableName)
    {
      return Exists("Tables", GetTableConstraints(tableName));
    }

    private bool Exists(string collection, string[] restrictions)
    {
      return Connected(() => DbConnection.GetSchema(collection, restrictions).Rows.Count > 0);
    }

    /// <summary>
    /// Runs the work with the connection open.
    /// </summary>
    private T Connected<T>(Func<T> work)
    {
      BeginConnection();
      try
      {
        return work();
      }
      finally
      {
        EndConnection();
      }
    }

    internal bool ObjectExists(SyncObjectType type, string name)
    {
      switch (type)
      {
        case SyncObjectType.Type:
        case SyncObjectType.Sequence:
          return Exists("Sequences", GetSequenceConstraints(name));
        case SyncObjectType.ScopeInfo:
        case SyncObjectType.TrackingTable:
          return TableExists(name);
        case SyncObjectType.TriggerInsert:
        case SyncObjectType.TriggerUpdate:
        case SyncObjectType.TriggerDelete:
          return Exists("Triggers", GetTriggerContstraints(name));
        default:
          return Exists(GetProceduresSchemaCollectionName(), GetProcedureConstraints(name));
      }
    }

    /// <summary>
    /// Creates the store object of this type unless it exists.
    /// </summary>
    public void CreateObject(SyncObjectType type)
    {
      if (!ObjectExists(type, GetFullName(type)))
        CreateObject(type, GetFullName(type), null);
    }

    public virtual void CreateObject(SyncObjectType type, string name, object parameters)
    {
      ExecuteCommand(GenerateTemplate(type, name, parameters));
    }

    /// <summary>
    /// Drops the store object of this type if it exists.
    /// </summary>
    public void DropObject(SyncObjectType type)
    {
      string name = GetFullName(type);
      if (!ObjectExists(type, name))
        return;
      if (type == SyncObjectType.Type)
        ExecuteCommand("DROP SEQUENCE " + name);
      else
        ExecuteCommand("DROP TABLE " + name);
    }

    public virtual void CreateStoreObjects()
    {
      CreateObject(SyncObjectType.ScopeInfo);
    }

    public virtual void DropStoreObjects()
    {
      DropObject(SyncObjectType.ScopeInfo);
    }

    protected string GetTemplate(string templateName)
    {
      using (Stream stream = GetType().Assembly.GetManifestResourceStream(templateName + ".sql"))
      using (StreamReader reader = new StreamReader(stream))
        return reader.ReadToEnd();
    }

    protected string GenerateTemplate(SyncObjectType type, string objectName, object parameters)
    {
      return GenerateTemplate(type.ToString(), objectName, parameters);
    }

    protected virtual string GenerateTemplate(string templateName, string objectName, object parameters)
    {
      return GetTemplate(templateName).InjectSingleValue("Name", objectName).Inject(parameters);
    }

    private string GetParameterName(DbSyncColumnDescription column)
    {
      return Quote + "p_" + column.UnquotedName + Quote;
    }

    private static string Join<T>(IEnumerable<T> items, Func<T, string> item, string separator = ", ")
    {
      return string.Join(separator, items.Select(item));
    }

    protected string GetColumnEqualParametersList(string prefix, IEnumerable<DbSyncColumnDescription> columns, string separator)
    {
      return Join(columns, c => prefix + GetColumnName(c) + " = " + GetParameterName(c), separator);
    }

    /// <summary>
    /// Tracking rows carry the table's key; changes are read with the table's own column types. The
    /// filter arguments are not used: a table is tracked whole.
    /// </summary>
    public virtual TableTemplateParameters CreateTableTemplateParameters(string tableName, string trackingTableName, string trackingTableNameShort, IEnumerable<DbSyncColumnDescription> columns, IEnumerable<DbSyncColumnDescription> filterColumns, IEnumerable<DbParameter> filterParameters, string filterClause)
    {
      List<DbSyncColumnDescription> keys = Enumerable.Where(columns, c => c.IsPrimaryKey).ToList();
      return new TableTemplateParameters
      {
        Table = tableName,
        TrackingTable = trackingTableName,
        Timestamp = LocalCreatePeerTimestamp,
        PrimaryKeyColumns = Join(keys, GetColumnName),
        NewPrimaryKeyValues = Join(keys, c => "NEW." + GetColumnName(c)),
        OldPrimaryKeyValues = Join(keys, c => "OLD." + GetColumnName(c)),
        TrackingColumnDefinitions = Join(keys, c => GetColumnName(c) + " " + GetColumnTypeDefinition(c)),
        ResultColumnDefinitions = Join(columns, c => GetColumnName(c) + " " + tableName + "." + GetColumnName(c) + "%TYPE"),
        SelectColumns = Join(columns, c => (c.IsPrimaryKey ? "t." : "b.") + GetColumnName(c)),
        JoinCondition = Join(keys, c => "b." + GetColumnName(c) + " = t." + GetColumnName(c), " AND "),
        ParameterDefinitions = Join(columns, c => GetParameterName(c) + " " + tableName + "." + GetColumnName(c) + "%TYPE"),
        Columns = Join(columns, GetColumnName),
        Parameters = Join(columns, GetParameterName),
      };
    }

    /// <summary>
    /// Describes the table's columns, or only those named; the key flags come from the table itself.
    /// </summary>
    internal DbSyncTableDescription DescribeTable(string tableName, ICollection<string> columnNames)
    {
      return Connected(() =>
      {
        DbSyncTableDescription table = new DbSyncTableDescription(tableName);
        List<string> keys = GetPrimaryKeys(GetTableName(tableName));
        foreach (DataRow row in DbConnection.GetSchema("Columns", GetTableConstraints(tableName)).Rows)
        {
          string name = (string)row["Name"];
          if (columnNames != null && !columnNames.Contains(name))
            continue;
          string type;
          int length, precision, scale;
          bool nullable;
          GetDataType(row, out type, out length, out precision, out scale, out nullable);
          table.Columns.Add(new DbSyncColumnDescription
          {
            UnquotedName = name, Type = type, Size = length > 0 ? length.ToString() : string.Empty,
            Precision = precision, Scale = scale, IsNullable = nullable, IsPrimaryKey = keys.Contains(name)
          });
        }
        return table;
      });
    }

    internal List<SyncProviderScopeConfiguration> ReadConfigurations()
    {
      return Connected(() =>
      {
        List<SyncProviderScopeConfiguration> configurations = new List<SyncProviderScopeConfiguration>();
        if (TableExists(GetFullName(SyncObjectType.ScopeInfo)))
          using (DbCommand command = CreateCommand("SELECT scope_config FROM " + GetFullName(SyncObjectType.ScopeInfo) + " ORDER BY scope_name"))
          using (DbDataReader reader = command.ExecuteReader())
            while (reader.Read())
              configurations.Add((SyncProviderScopeConfiguration)Serializer.Deserialize(new StringReader(reader.GetString(0))));
        return configurations;
      });
    }

    internal SyncProviderScopeConfiguration ReadConfiguration(string scopeName)
    {
      return FindConfiguration(ReadConfigurations(), scopeName);
    }

    internal static SyncProviderScopeConfiguration FindConfiguration(IEnumerable<SyncProviderScopeConfiguration> configurations, string scopeName)
    {
      SyncProviderScopeConfiguration configuration = configurations.FirstOrDefault(c => c.ScopeName == scopeName);
      if (configuration == null)
        throw new InvalidOperationException("The scope " + scopeName + " is not provisioned.");
      return configuration;
    }

    internal void WriteConfiguration(SyncProviderScopeConfiguration configuration)
    {
      StringWriter text = new StringWriter();
      Serializer.Serialize(text, configuration);
      Execute("INSERT INTO " + GetFullName(SyncObjectType.ScopeInfo) + " (scope_name, scope_config) VALUES (:p0, :p1)", configuration.ScopeName, text.ToString());
    }

    internal void DeleteConfiguration(string scopeName)
    {
      Execute("DELETE FROM " + GetFullName(SyncObjectType.ScopeInfo) + " WHERE scope_name = :p0", scopeName);
    }

    internal long ReadReceivedAnchor(string scopeName)
    {
      return Connected(() =>
      {
        using (DbCommand command = CreateCommand("SELECT scope_received_anchor FROM " + GetFullName(SyncObjectType.ScopeInfo) + " WHERE scope_name = :p0", scopeName))
          return (long)command.ExecuteScalar();
      });
    }

    internal void WriteReceivedAnchor(string scopeName, long anchor)
    {
      Execute("UPDATE " + GetFullName(SyncObjectType.ScopeInfo) + " SET scope_received_anchor = :p0 WHERE scope_name = :p1", anchor, scopeName);
    }

    private void Execute(string commandText, params object[] values)
    {
      Connected(() =>
      {
        using (DbCommand command = CreateCommand(commandText, values))
          return command.ExecuteNonQuery();
      });
    }

    private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SyncProviderScopeConfiguration));
  }
}
