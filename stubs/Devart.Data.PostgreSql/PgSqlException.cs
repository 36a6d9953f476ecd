// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
  public class PgSqlException : DbException
  {
    private readonly string errorCode;

    public PgSqlException(string message, string errorCode, Exception innerException)
      : base(message, innerException)
    {
      this.errorCode = errorCode;
    }

    /// <summary>
    /// The server's SQLSTATE, for example "42P01" for a missing table; empty when the server was not reached.
    /// </summary>
    public new string ErrorCode
    {
      get { return errorCode; }
    }

    /// <summary>
    /// Runs a call into Npgsql and raises its failures as PgSqlException.
    /// </summary>
    internal static T Translate<T>(Func<T> call)
    {
      try
      {
        return call();
      }
      catch (PostgresException ex)
      {
        throw new PgSqlException(ex.MessageText, ex.SqlState, ex);
      }
      catch (NpgsqlException ex)
      {
        throw new PgSqlException(ex.Message, string.Empty, ex);
      }
    }
  }
}
