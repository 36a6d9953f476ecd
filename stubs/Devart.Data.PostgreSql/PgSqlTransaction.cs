// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
  public class PgSqlTransaction : DbTransaction
  {
    private readonly PgSqlConnection connection;
    private readonly NpgsqlTransaction inner;

    internal PgSqlTransaction(PgSqlConnection connection, NpgsqlTransaction inner)
    {
      this.connection = connection;
      this.inner = inner;
    }

    public new PgSqlConnection Connection
    {
      get { return connection; }
    }

    protected override DbConnection DbConnection
    {
      get { return connection; }
    }

    public override IsolationLevel IsolationLevel
    {
      get { return inner.IsolationLevel; }
    }

    public override void Commit()
    {
      PgSqlException.Translate(() => { inner.Commit(); return 0; });
    }

    public override void Rollback()
    {
      inner.Rollback();
    }
  }
}
