// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System.ComponentModel;

namespace Devart.Data.PostgreSql
{
  /// <summary>
  /// Runs its statements on the connection as one batch: a failing statement undoes the ones before it.
  /// </summary>
  public class PgSqlScript : Component
  {
    public PgSqlConnection Connection { get; set; }

    public string Name { get; set; }

    public string ScriptText { get; set; }

    public void Execute()
    {
      new PgSqlCommand(ScriptText, Connection).ExecuteNonQuery();
    }
  }
}
