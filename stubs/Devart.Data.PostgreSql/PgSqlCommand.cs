// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
  /// <summary>
  /// Parameters are named in the text as :name. A StoredProcedure command calls the function named by
  /// CommandText with its input parameters in order.
  /// </summary>
  public class PgSqlCommand : DbCommand
  {
    private readonly NpgsqlCommand inner = new NpgsqlCommand();

    public PgSqlCommand(string commandText, PgSqlConnection connection)
    {
      CommandText = commandText;
      Connection = connection;
    }

    public override string CommandText { get; set; }

    public override int CommandTimeout
    {
      get { return inner.CommandTimeout; }
      set { inner.CommandTimeout = value; }
    }

    public override CommandType CommandType { get; set; }

    public override bool DesignTimeVisible { get; set; }

    public override UpdateRowSource UpdatedRowSource { get; set; }

    public new PgSqlConnection Connection { get; set; }

    protected override DbConnection DbConnection
    {
      get { return Connection; }
      set { Connection = (PgSqlConnection)value; }
    }

    protected override DbParameterCollection DbParameterCollection
    {
      get { return inner.Parameters; }
    }

    protected override DbTransaction DbTransaction { get; set; }

    public override void Cancel()
    {
      inner.Cancel();
    }

    public override int ExecuteNonQuery()
    {
      return PgSqlException.Translate(() => Prepared().ExecuteNonQuery());
    }

    public override object ExecuteScalar()
    {
      return PgSqlException.Translate(() => Prepared().ExecuteScalar());
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      return PgSqlException.Translate(() => Prepared().ExecuteReader(behavior));
    }

    /// <summary>
    /// Prepare does nothing in this stub, whereas the provider's command prepares the statement on
    /// the server.
    /// </summary>
    public override void Prepare()
    {
    }

    protected override DbParameter CreateDbParameter()
    {
      return new PgSqlParameter();
    }

    private NpgsqlCommand Prepared()
    {
      inner.Connection = Connection.Inner;
      inner.CommandText = CommandText;
      if (CommandType == CommandType.StoredProcedure)
      {
        List<string> arguments = new List<string>();
        foreach (NpgsqlParameter parameter in inner.Parameters)
          if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
            arguments.Add(":" + parameter.ParameterName);
        inner.CommandText = "SELECT * FROM " + CommandText + "(" + string.Join(", ", arguments) + ")";
      }
      return inner;
    }
  }
}
