/*
 * Gives each test its own database on the local server, named t plus twelve hex digits of a new
 * GUID so the name is a valid unquoted identifier, and drops it on Dispose with FORCE, which ends
 * any sessions still connected to it.
 */
using System;
using Devart.Data.PostgreSql;

namespace Tests
{
  /// <summary>
  /// A fresh database on the local server for each test class that asks for one.
  /// </summary>
  public sealed class Db : IDisposable
  {
    public const string Server = "Host=127.0.0.1;Port=5432;User Id=postgres;";
    public readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);

    public Db()
    {
      Execute("CREATE DATABASE " + Name);
    }

    public string ConnectionString(string schema = "public")
    {
      return Server + "Database=" + Name + ";Schema=" + schema;
    }

    public PgSqlConnection Open(string schema = "public")
    {
      PgSqlConnection connection = new PgSqlConnection(ConnectionString(schema));
      connection.Open();
      return connection;
    }

    /// <summary>
    /// Runs on the postgres maintenance database by default, because a database cannot be created
    /// or dropped from a session connected to it.
    /// </summary>
    public static void Execute(string sql, string database = "postgres")
    {
      using (PgSqlConnection connection = new PgSqlConnection(Server + "Database=" + database))
      {
        connection.Open();
        new PgSqlCommand(sql, connection).ExecuteNonQuery();
      }
    }

    public object Scalar(string sql, string schema = "public")
    {
      using (PgSqlConnection connection = Open(schema))
        return new PgSqlCommand(sql, connection).ExecuteScalar();
    }

    public void Dispose()
    {
      Execute("DROP DATABASE IF EXISTS " + Name + " WITH (FORCE)");
    }
  }
}
