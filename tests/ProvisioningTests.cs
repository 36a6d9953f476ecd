/*
 * Runs the PostgreSQL sync library against a fresh database holding t1, with a two-column key and
 * typed columns, and t2, with a single key: describing tables, provisioning scopes or single
 * tables, and removing scopes. Objects lists by name what provisioning left in the public schema,
 * so most tests compare that one sorted string.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Synchronization;
using Microsoft.Synchronization.Data;
using Xunit;

namespace Tests
{
  public class ProvisioningTests : IDisposable
  {
    private readonly Db db = new Db();
    private readonly PgSqlConnection connection;

    public ProvisioningTests()
    {
      // t1's key (a, b) and its NOT NULL name give the nullability false, false, true, false, true
      // for a, b, amount, name and note.
      db.Scalar("CREATE TABLE t1 (a integer, b integer, amount numeric(10,2), name varchar(40) NOT NULL, note text, PRIMARY KEY (a, b));" +
        "CREATE TABLE t2 (id integer PRIMARY KEY, v text)");
      // Left closed; only the transaction test opens it, since a transaction needs an open
      // connection.
      connection = new PgSqlConnection(db.ConnectionString());
    }

    public void Dispose()
    {
      connection.Dispose();
      db.Dispose();
    }

    private DbSyncScopeDescription Scope(string name, params string[] tables)
    {
      DbSyncScopeDescription scope = PgSqlSyncDescriptionBuilder.GetDescriptionForScope(name, connection);
      foreach (string table in tables)
        scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable(table, connection));
      return scope;
    }

    /// <summary>
    /// The names of the sync objects in the database: sequences, tables, triggers and functions.
    /// </summary>
    private string Objects()
    {
      // Lists tables and sequences other than t1 and t2, user triggers and functions in public;
      // with none, string_agg gives NULL, which comes back as DBNull, so the as cast yields null
      // and the result is an empty string.
      return db.Scalar("SELECT string_agg(name, ' ' ORDER BY name) FROM (" +
        "SELECT relname::text AS name FROM pg_class WHERE relnamespace = 'public'::regnamespace AND relkind IN ('r', 'S') AND relname NOT IN ('t1', 't2') UNION ALL " +
        "SELECT tgname::text FROM pg_trigger JOIN pg_class ON pg_class.oid = tgrelid WHERE NOT tgisinternal AND relnamespace = 'public'::regnamespace UNION ALL " +
        "SELECT proname::text FROM pg_proc WHERE pronamespace = 'public'::regnamespace) o") as string ?? string.Empty;
    }

    [Fact]
    public void ATableIsDescribedColumnByColumn()
    {
      DbSyncTableDescription table = PgSqlSyncDescriptionBuilder.GetDescriptionForTable("t1", connection);
      Assert.Equal("a b amount name note", string.Join(" ", table.Columns.Select(c => c.UnquotedName)));
      Assert.Equal(new[] { true, true, false, false, false }, table.Columns.Select(c => c.IsPrimaryKey));
      Assert.Equal(new[] { false, false, true, false, true }, table.Columns.Select(c => c.IsNullable));
      DbSyncColumnDescription amount = table.Columns[2], name = table.Columns[3];
      Assert.Equal("numeric", amount.Type);
      Assert.Equal(10, amount.Precision);
      Assert.Equal(2, amount.Scale);
      Assert.Equal("character varying", name.Type);
      Assert.Equal("40", name.Size);
      Assert.Equal("text", table.Columns[4].Type);

      // A column subset keeps its key flag: b is still marked as a key column.
      DbSyncTableDescription some = PgSqlSyncDescriptionBuilder.GetDescriptionForTable("t1", new Collection<string> { "b", "note" }, connection);
      Assert.Equal("b note", string.Join(" ", some.Columns.Select(c => c.UnquotedName)));
      Assert.True(some.Columns[0].IsPrimaryKey);

      // A table that does not exist yields an empty column list rather than an error.
      Assert.Empty(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("missing", connection).Columns);
    }

    [Fact]
    public void TheKeysOfAQuotedMixedCaseTableAreFound()
    {
      db.Scalar("CREATE TABLE \"Order Lines\" (\"OrderID\" integer, \"Line\" integer, PRIMARY KEY (\"OrderID\", \"Line\"))");
      // The quotes are passed as part of the name, so the space and mixed case survive the lookup
      // of the key columns.
      DbSyncTableDescription table = PgSqlSyncDescriptionBuilder.GetDescriptionForTable("\"Order Lines\"", connection);
      Assert.All(table.Columns, c => Assert.True(c.IsPrimaryKey));
      Assert.Equal(2, table.Columns.Count);
    }

    [Fact]
    public void TheTrackingTableKeepsTheKeyColumnTypes()
    {
      db.Scalar("CREATE TABLE codes (code varchar(10), n numeric(5,1), m numeric, label text, PRIMARY KEY (code, n, m))");
      new PgSqlSyncScopeProvisioning(connection, Scope("s", "codes")).Apply();
      // Only key columns are copied, each with its type modifier and NOT NULL, and the sync
      // columns are filtered out by their prefix; label, not a key, is absent.
      Assert.Equal("code character varying(10) NOT NULL, n numeric(5,1) NOT NULL, m numeric NOT NULL", db.Scalar("SELECT string_agg(attname || ' ' || " +
        "format_type(atttypid, atttypmod) || CASE WHEN attnotnull THEN ' NOT NULL' ELSE '' END, ', ' ORDER BY attnum) " +
        "FROM pg_attribute WHERE attrelid = 'codes_trackingtable'::regclass AND attnum > 0 AND attname NOT LIKE 'sync%'"));
    }

    [Fact]
    public void AnUnqualifiedNameReachesOnlyTheObjectsOfTheSchemaOnTheSearchPath()
    {
      // Two tables named c, one per schema, with different second columns.
      db.Scalar("CREATE SCHEMA other; CREATE TABLE other.c (id integer PRIMARY KEY, v text); CREATE TABLE c (id integer PRIMARY KEY, w text)");
      using (PgSqlConnection other = new PgSqlConnection(db.ConnectionString("other")))
      {
        DbSyncScopeDescription scope = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("s", other);
        scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("c", other));
        new PgSqlSyncScopeProvisioning(other, scope).Apply();
      }

      // The public connection describes public.c, with its column w, not other.c.
      Assert.Equal("id w", string.Join(" ", PgSqlSyncDescriptionBuilder.GetDescriptionForTable("c", connection).Columns.Select(c => c.UnquotedName)));
      // The objects made for other.c do not count as existing here, so public gets its own full
      // set, listed along with the table c itself, which Objects does not exclude.
      new PgSqlSyncScopeProvisioning(connection, Scope("s", "c")).Apply();
      Assert.Equal("c c_applychanges c_selectchanges c_trackingtable c_triggerdelete c_triggerdelete_func c_triggerinsert c_triggerinsert_func " +
        "c_triggerupdate c_triggerupdate_func sync_scopeinfo sync_type", Objects());
    }

    [Fact]
    public void EachScopeOverloadKeepsTheNamePrefixAndSchemaPassed()
    {
      DbSyncScopeDescription plain = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("s", connection);
      DbSyncScopeDescription prefixed = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("s", "p_", connection);
      DbSyncScopeDescription full = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("s", "p_", "sync", connection);
      // A prefix or schema that is not passed comes back as an empty string, not null.
      Assert.Equal(new[] { "s", "", "" }, new[] { plain.ScopeName, plain.ObjectPrefix, plain.ObjectSchema });
      Assert.Equal(new[] { "s", "p_", "" }, new[] { prefixed.ScopeName, prefixed.ObjectPrefix, prefixed.ObjectSchema });
      Assert.Equal(new[] { "s", "p_", "sync" }, new[] { full.ScopeName, full.ObjectPrefix, full.ObjectSchema });
    }

    [Fact]
    public void AProvisionedScopeRecordsEachChangeWithARisingTimestamp()
    {
      // Two store objects plus nine per table: the tracking table, three triggers each with its
      // function, and the select and apply procedures.
      new PgSqlSyncScopeProvisioning(connection, Scope("s", "t1", "t2")).Apply();
      Assert.Equal("sync_scopeinfo sync_type t1_applychanges t1_selectchanges t1_trackingtable t1_triggerdelete t1_triggerdelete_func " +
        "t1_triggerinsert t1_triggerinsert_func t1_triggerupdate t1_triggerupdate_func t2_applychanges t2_selectchanges t2_trackingtable " +
        "t2_triggerdelete t2_triggerdelete_func t2_triggerinsert t2_triggerinsert_func t2_triggerupdate t2_triggerupdate_func", Objects());

      foreach (string table in new[] { "t1", "t2" })
      {
        string key = table == "t1" ? "a = 1 AND b = 2" : "id = 1";
        db.Scalar(table == "t1" ? "INSERT INTO t1 VALUES (1, 2, 3.5, 'x', NULL)" : "INSERT INTO t2 VALUES (1, 'x')");
        long inserted = (long)db.Scalar("SELECT sync_timestamp FROM " + table + "_trackingtable WHERE " + key);
        db.Scalar("UPDATE " + table + (table == "t1" ? " SET note = 'y'" : " SET v = 'y'") + " WHERE " + key);
        long updated = (long)db.Scalar("SELECT sync_timestamp FROM " + table + "_trackingtable WHERE " + key);
        db.Scalar("DELETE FROM " + table + " WHERE " + key);
        // A delete keeps the key's tracking row, marked as a tombstone, and stamps it once more.
        long deleted = (long)db.Scalar("SELECT sync_timestamp FROM " + table + "_trackingtable WHERE " + key + " AND sync_row_is_tombstone");
        Assert.True(inserted < updated && updated < deleted);
      }
    }

    [Fact]
    public void ATableProvisionedInATransactionExistsOnlyOnceCommitted()
    {
      connection.Open();
      // The first pass rolls back and must leave nothing, the store objects included; the second
      // commits. Objects reads over another connection, so it sees only committed work.
      foreach (bool commit in new[] { false, true })
      {
        PgSqlTransaction transaction = connection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        new PgSqlSyncTableProvisioning(connection, PgSqlSyncDescriptionBuilder.GetDescriptionForTable("t2", connection)).Apply(transaction);
        if (commit)
          transaction.Commit();
        else
          transaction.Rollback();
        Assert.Equal(commit ? "sync_scopeinfo sync_type t2_applychanges t2_selectchanges t2_trackingtable t2_triggerdelete t2_triggerdelete_func " +
          "t2_triggerinsert t2_triggerinsert_func t2_triggerupdate t2_triggerupdate_func" : "", Objects());
      }
    }

    [Fact]
    public void DeprovisioningKeepsWhatAnotherScopeStillCovers()
    {
      new PgSqlSyncScopeProvisioning(connection, Scope("A", "t1", "t2")).Apply();
      // t2 is now covered by both scopes.
      new PgSqlSyncScopeProvisioning(connection, Scope("B", "t2")).Apply();

      // Removing A drops only t1's objects; t2's and the store objects stay because B still covers
      // them.
      new PgSqlSyncScopeDeprovisioning(connection).RemoveProvisioning("A");
      Assert.Equal("sync_scopeinfo sync_type t2_applychanges t2_selectchanges t2_trackingtable t2_triggerdelete t2_triggerdelete_func " +
        "t2_triggerinsert t2_triggerinsert_func t2_triggerupdate t2_triggerupdate_func", Objects());

      // A function whose first argument is not an IN argument is still dropped by its IN arguments.
      db.Scalar("DROP FUNCTION t2_selectchanges; CREATE FUNCTION t2_selectchanges(OUT n bigint, p_sync_min_timestamp bigint) AS 'SELECT 1::bigint' LANGUAGE sql");
      // With B gone no scope remains, so the store objects go as well and the list is empty.
      new PgSqlSyncScopeDeprovisioning(connection).RemoveProvisioning("B");
      Assert.Equal("", Objects());
      // Writes to both tables still succeed once their sync objects are gone.
      db.Scalar("INSERT INTO t1 VALUES (1, 1, 1, 'x', NULL); INSERT INTO t2 VALUES (1, 'x'); UPDATE t2 SET v = 'y'; DELETE FROM t1");
    }
  }
}
