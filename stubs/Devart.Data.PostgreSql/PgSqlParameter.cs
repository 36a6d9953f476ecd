// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
  /// <summary>
  /// Binding through DbType, SourceColumn, SourceVersion and SourceColumnNullMapping is Npgsql's own.
  /// </summary>
  public class PgSqlParameter : NpgsqlParameter
  {
    private PgSqlType pgSqlType;

    public PgSqlType PgSqlType
    {
      get { return pgSqlType; }
      set
      {
        pgSqlType = value;
        NpgsqlDbType = PgSqlUtils.Types[(int)value].Item3;
      }
    }
  }

  /// <summary>
  /// The PostgreSQL types that the sync library's procedures take.
  /// </summary>
  public enum PgSqlType
  {
    Int, SmallInt, BigInt, Numeric, Real, Double, VarChar, Char, Text, Boolean, Date, Time, TimeStamp, Uuid, ByteA
  }

  public static class PgSqlUtils
  {
    /// <summary>
    /// By PgSqlType: the server's name of the type and Npgsql's type.
    /// </summary>
    internal static readonly Tuple<PgSqlType, string, NpgsqlDbType>[] Types =
    {
      Tuple.Create(PgSqlType.Int, "integer", NpgsqlDbType.Integer),
      Tuple.Create(PgSqlType.SmallInt, "smallint", NpgsqlDbType.Smallint),
      Tuple.Create(PgSqlType.BigInt, "bigint", NpgsqlDbType.Bigint),
      Tuple.Create(PgSqlType.Numeric, "numeric", NpgsqlDbType.Numeric),
      Tuple.Create(PgSqlType.Real, "real", NpgsqlDbType.Real),
      Tuple.Create(PgSqlType.Double, "double precision", NpgsqlDbType.Double),
      Tuple.Create(PgSqlType.VarChar, "character varying", NpgsqlDbType.Varchar),
      Tuple.Create(PgSqlType.Char, "character", NpgsqlDbType.Char),
      Tuple.Create(PgSqlType.Text, "text", NpgsqlDbType.Text),
      Tuple.Create(PgSqlType.Boolean, "boolean", NpgsqlDbType.Boolean),
      Tuple.Create(PgSqlType.Date, "date", NpgsqlDbType.Date),
      Tuple.Create(PgSqlType.Time, "time without time zone", NpgsqlDbType.Time),
      Tuple.Create(PgSqlType.TimeStamp, "timestamp without time zone", NpgsqlDbType.Timestamp),
      Tuple.Create(PgSqlType.Uuid, "uuid", NpgsqlDbType.Uuid),
      Tuple.Create(PgSqlType.ByteA, "bytea", NpgsqlDbType.Bytea),
    };

    public static string PgSqlTypeToString(PgSqlType type)
    {
      return Types[(int)type].Item2;
    }
  }
}
