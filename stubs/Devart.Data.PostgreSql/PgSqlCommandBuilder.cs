// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System;
using System.Data;

namespace Devart.Data.PostgreSql
{
  public static class PgSqlCommandBuilder
  {
    /// <summary>
    /// Fills the command's parameters with the arguments of the function that CommandText names
    /// ([schema.]name, quoted or not), as the server lists them.
    /// </summary>
    public static void DeriveParameters(PgSqlCommand command)
    {
      string[] parts = command.CommandText.Replace("\"", "").Split('.');
      string schema = parts.Length > 1 ? parts[0] : null;
      DataTable arguments = command.Connection.GetSchema("Arguments", new[] { schema, parts[parts.Length - 1], null, null, null });
      command.Parameters.Clear();
      foreach (DataRow row in arguments.Rows)
      {
        PgSqlParameter parameter = new PgSqlParameter { ParameterName = (string)row["Name"] };
        switch ((string)row["Direction"])
        {
          case "OUT": parameter.Direction = ParameterDirection.Output; break;
          case "INOUT": parameter.Direction = ParameterDirection.InputOutput; break;
        }
        Tuple<PgSqlType, string, NpgsqlTypes.NpgsqlDbType> type = Array.Find(PgSqlUtils.Types, t => t.Item2 == (string)row["DataType"]);
        if (type != null)
          parameter.PgSqlType = type.Item1;
        command.Parameters.Add(parameter);
      }
    }
  }
}
