/*
 * Adapts the shared synchronization connection to PostgreSQL by supplying double-quote identifier
 * quoting, the 63-character name limit, schema-collection restriction arrays and the SQL text for
 * types, keys and parameters. Procedures are created and dropped as functions: DropProcedure looks
 * up the function's IN argument types so DROP FUNCTION receives a full signature. Each insert,
 * update or delete trigger is paired with a trigger function named from the trigger name, created
 * before the trigger and dropped after it. The store's Type object is created before the base
 * store objects and dropped after them, and its full name also feeds nextval for peer timestamps
 * and the sequence objects.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System;
using Microsoft.Synchronization.Data;
using Devart.Data.Synchronization;
using Devart.Data.Synchronization.Extensions;

namespace Devart.Data.PostgreSql.Synchronization
{
  /// <summary>
  /// PostgreSQL connection used by the provider, provisioning and deprovisioning classes; the base
  /// class calls these overrides to build and remove sync objects.
  /// </summary>
  internal class PgSqlSyncConnection : SyncConnection
  {
    public PgSqlSyncConnection(DbConnection dbConnection)
      : base(dbConnection)
    {
    }

    public override string Quote
    {
      get { return "\""; }
    }

    public override bool QuoteTable
    {
      get { return true; }
    }

    /// <summary>
    /// PostgreSQL truncates identifiers longer than 63 bytes, so generated names must fit within
    /// this length.
    /// </summary>
    protected override int MaxNameLength
    {
      get { return 63; }
    }

    public override DbParameter CreateParameter()
    {
      return new PgSqlParameter();
    }

    /// <summary>
    /// A Guid is written as its string form, escaped like any other string literal.
    /// </summary>
    public override string EscapeGuid(Guid guid)
    {
      return EscapeString(guid.ToString());
    }

    public override void DropProcedure(string procedureName)
    {
      // The connection is opened for the schema query and the nested drop, and the finally block
      // releases it even when the lookup or the drop throws.
      BeginConnection();
      try
      {
        // Quotes are stripped because the schema restrictions compare against unquoted schema and
        // function names.
        string name = procedureName.Replace(Quote, "");
        DataTable dt = DbConnection.GetSchema("Arguments", GetArgumentsConstraints(name));
        System.Text.StringBuilder argumetsStr = new System.Text.StringBuilder(30);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow row = dt.Rows[i];
          // Only rows whose tenth column reads IN contribute to the signature, so other rows are
          // left out of the DROP FUNCTION argument list.
          if (((string)row[9]) == "IN")
          {
            // A comma goes before every IN argument after the first one listed.
            if (argumetsStr.Length > 0)
              argumetsStr.Append(",");
            argumetsStr.Append((string)row[5]);
          }
        }

        // The rebuilt list, such as "integer,text", becomes the signature, because PostgreSQL
        // needs argument types to identify which function to drop.
        DropProcedure(procedureName, argumetsStr.ToString());
      }
      finally
      {
        EndConnection();
      }
    }

    public void DropProcedure(string procedureName, string arguments)
    {
      ExecuteCommand(string.Format("DROP FUNCTION {0}({1})", procedureName, arguments));
    }

    public override void DropTrigger(string tableName, string triggerName)
    {
      ExecuteCommand(string.Format("DROP TRIGGER {0} ON {1}", triggerName, tableName));
      // The trigger goes first because it depends on its function; the function takes no
      // arguments, so an empty signature is passed.
      DropProcedure(GetTriggerFuncName(triggerName), string.Empty);
    }

    public override void CreateStoreObjects()
    {
        // The Type object is created before the base objects, and DropStoreObjects removes it only
        // after them, reversing this order.
        CreateObject(SyncObjectType.Type);
        base.CreateStoreObjects();
    }

    public override void DropStoreObjects()
    {
      base.DropStoreObjects();
      DropObject(SyncObjectType.Type);
    }

    public override void CreateObject(SyncObjectType type, string name, object parameters)
    {
      switch (type)
      {
        case SyncObjectType.Procedure:
            base.CreateObject(type, name, parameters);
          break;

        case SyncObjectType.TriggerInsert:
        case SyncObjectType.TriggerUpdate:
        case SyncObjectType.TriggerDelete:
          // The trigger function is created from the template named after the enum value plus
          // "Func", for example TriggerInsertFunc, before the trigger that calls it.
          ExecuteCommand(GenerateTemplate(Enum.GetName(typeof(SyncObjectType), type) + "Func", GetTriggerFuncName(name), parameters));
          // Parameters must be TableTemplateParameters here; the cast throws otherwise.
          ExecuteCommand(GenerateTemplate(type, name, new { Table = ((TableTemplateParameters)parameters).Table, Proc = GetTriggerFuncName(name) }));
          break;

        case SyncObjectType.Sequence:
          base.CreateObject(SyncObjectType.Sequence, name, parameters);
          break;
        // Both cases pass their own Sequence parameter, built from the Type full name, and ignore
        // the parameters given by the caller.
        case SyncObjectType.SequenceLastValue:
          base.CreateObject(SyncObjectType.SequenceLastValue, name, new { Sequence = GetFullName(SyncObjectType.Type) });
          break;
        case SyncObjectType.FunctionLastSequenceValue:
          base.CreateObject(SyncObjectType.FunctionLastSequenceValue, name, new { Sequence = GetFullName(SyncObjectType.Type) });
          break;

        default:
          base.CreateObject(type, name, parameters);
          break;
      }
    }

    private string GetTriggerFuncName(string name)
    {
      // The last character of the name, expected to be the closing quote, is cut off and re-added
      // after "_func", so "tr_ins" in quotes becomes "tr_ins_func" in quotes.
      return string.Format("{0}_func{1}", name.Substring(0, name.Length-1), Quote);
    }

    protected override string LocalCreatePeerTimestamp
    {
      // Peer timestamps are drawn from the sequence named by the Type object's full name.
      get { return "nextval('" + GetFullName(SyncObjectType.Type) + "')"; }
    }

    protected override string[] GetTableConstraints(string name)
    {
      string parsedSchema, parsedName;
      ParseObjectName(name, out parsedSchema, out parsedName);

      // The arrays place the parsed schema and name at the positions of the schema collection's
      // restrictions; null entries leave those restrictions unfiltered.
      return new[] { parsedSchema, parsedName, null };
    }

    protected override string[] GetSequenceConstraints(string name)
    {
      string parsedSchema, parsedName;
      ParseObjectName(name, out parsedSchema, out parsedName);

      return new[] { parsedSchema, parsedName, null, null };
    }

    protected override string GetProceduresSchemaCollectionName()
    {
      return "Functions";
    }

    protected override string[] GetTriggerContstraints(string name)
    {
      string parsedSchema, parsedName;
      ParseObjectName(name, out parsedSchema, out parsedName);

      // Trigger restrictions put the schema second and the trigger name seventh.
      return new[] { null, parsedSchema, null, null, null, null, parsedName };
    }

    protected override void DeriveParameters(IDbCommand command)
    {
      // Deriving parameters queries the server, so the connection is opened if it is not open
      // already.
      if (command.Connection.State != ConnectionState.Open)
        command.Connection.Open();

      PgSqlCommandBuilder.DeriveParameters((PgSqlCommand)command);
       
      foreach (PgSqlParameter parameter in command.Parameters)
      {
        // Names are lowercased and a leading "p_" is dropped, so "P_ID" becomes "p_id" and then
        // "id".
        parameter.ParameterName = parameter.ParameterName.ToLower();
        if (parameter.ParameterName.StartsWith("p_"))
          parameter.ParameterName = parameter.ParameterName.Substring(2);
      }
    }

    protected override void GetDataType(DataRow columnDesc, out string type, out int length, out int precision, out int scale, out bool nullable)
    {
      type = (string)columnDesc["TypeName"];
      // A missing or negative length is reported as 0.
      length = columnDesc.IsNull("Length") ? 0 : ((int)columnDesc["Length"] < 0 ? 0 : (int)columnDesc["Length"]);
      precision = columnDesc.IsNull("Precision") ? 0 : (int)columnDesc["Precision"];
      scale = columnDesc.IsNull("Scale") ? 0 : (int)columnDesc["Scale"];
      // Any value except the text "false", in any case, counts as nullable; DBNull converts to an
      // empty string and so is nullable.
      nullable = !columnDesc["nullable"].ToString().Equals("false", StringComparison.InvariantCultureIgnoreCase);
    }

    public override TableTemplateParameters CreateTableTemplateParameters(string tableName, string trackingTableName, string trackingTableNameShort, IEnumerable<DbSyncColumnDescription> columns, IEnumerable<DbSyncColumnDescription> filterColumns, IEnumerable<DbParameter> filterParameters, string filterClause)
    {
      IEnumerable<DbSyncColumnDescription> primaryKeyColumns = columns.Where(c => c.IsPrimaryKey);

      TableTemplateParameters parameters = base.CreateTableTemplateParameters(tableName, trackingTableName, trackingTableNameShort, columns, filterColumns, filterParameters, filterClause);
      // The SET list holds the non-key columns; for a table with only key columns it falls back to
      // the keys, so the update statement is never left without columns.
      parameters.TableUpdateColumns = GetColumnEqualParametersList(string.Empty, columns.Except(primaryKeyColumns), ", ");
      if (string.IsNullOrEmpty(parameters.TableUpdateColumns))
        parameters.TableUpdateColumns = GetColumnEqualParametersList(string.Empty, primaryKeyColumns, ", ");
      parameters.TablePrimaryKeyCondition = GetColumnEqualParametersList(string.Empty, primaryKeyColumns, " AND ");
      return parameters;
    }

    protected override List<string> GetPrimaryKeys(string tableName)
    {
      // A missing table yields an empty key list without querying.
      if (!TableExists(tableName))
        return new List<string>();

      BeginConnection();
      try
      {
        List<string> pKeys = new List<string>();
        using (DbCommand command = DbConnection.CreateCommand())
        {
          // The table name is cast to regclass, and its single quotes are doubled so O'Brien
          // becomes O''Brien inside the literal.
          command.CommandText = string.Format(" SELECT pg_attribute.attname as name FROM pg_index, pg_class, pg_attribute WHERE " +
                "  pg_class.oid ='{0}'::regclass AND indrelid = pg_class.oid AND pg_attribute.attrelid = pg_class.oid AND " +
                "  pg_attribute.attnum = any(pg_index.indkey)  AND indisprimary", tableName.Replace("'", "''"));
          using (DbDataReader reader = command.ExecuteReader())
            while (reader.Read())
              pKeys.Add(reader["name"] as string);
        }
        return pKeys;
      }
      finally
      {
        EndConnection();
      }
    }

    protected override string GetColumnTypeDefinition(DbSyncColumnDescription column)
    {
      string lenDif = string.Empty;

      switch (column.Type)
      {
        // Numeric gets (precision,scale) when it has a precision; without one it stays plain numeric.
        case "numeric":
          // For example, precision 10 and scale 2 on a non-nullable column give "numeric(10,2) NOT
          // NULL".
          if (column.Precision > 0)
            lenDif = string.Format("({0},{1})", column.Precision, column.Scale);
          break;
        case "character varying":
        case "varchar":
        case "character":
        case "char":
          // Size is a string parsed as an integer; "50" on varchar gives "varchar(50)", while an
          // empty or zero size adds no length.
          if (!string.IsNullOrEmpty(column.Size) && int.Parse(column.Size) > 0)
            lenDif = string.Format("({0})", column.Size);
          break;
      }

      string nullable = string.Empty;
      if (!column.IsNullable)
        nullable = " NOT NULL";

      return string.Format("{0}{1}{2}", column.Type, lenDif, nullable);
    }

    protected override string GetFilterParameterDefinition(DbParameter filterParameter)
    {
      // The result has the form "name type", as used in a function argument list.
      return string.Format("{0} {1}", filterParameter.ParameterName, PgSqlUtils.PgSqlTypeToString(((PgSqlParameter)filterParameter).PgSqlType));
    }

    protected override string GenerateTemplate(string tempalteName, string objectName, object parameters)
    {
      // Name is injected before the other parameters, so templates can reference it alongside the
      // parameter values.
      return GetTemplate(tempalteName).InjectSingleValue("Name", objectName).Inject(parameters);
    }

    protected override string[] GetProcedureConstraints(string name)
    {
      string parsedSchema, parsedName;
      ParseObjectName(name, out parsedSchema, out parsedName);

      return new[] { parsedSchema, parsedName, null, null, null, null, null, null };
    }

    private string[] GetArgumentsConstraints(string name)
    {
      string parsedSchema, parsedName;
      ParseObjectName(name, out parsedSchema, out parsedName);

      // Restrictions for the Arguments collection used by DropProcedure hold only schema and
      // function name.
      return new[] { parsedSchema, parsedName, null, null, null };
    }

    protected override string GetColumnName(DbSyncColumnDescription column)
    {
      // The unquoted name is wrapped in double quotes on both sides, so id becomes "id".
      return string.Format("{1}{0}{1}", column.UnquotedName, Quote);
    }
  }
}
