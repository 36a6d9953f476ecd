/*
 * Tests one-way sync of two tables between `first` and `second` with the Devart PostgreSQL sync
 * provider. The constructor creates the `customers` and `orders` tables in each and provisions
 * scope "s" over them. `Sync` then runs one upload session and returns how many changes were
 * applied. `Rows` prints a database's contents as text so the tests can compare them. `Observed`
 * records the isolation level of each transaction a provider opens.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Synchronization;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Two databases with the same tables, each provisioned with the scope "s".
  /// </summary>
  public class SyncTests : IDisposable
  {
    private readonly Db first = new Db();
    private readonly Db second = new Db();

    public SyncTests()
    {
      foreach (Db db in new[] { first, second })
      {
        db.Scalar("CREATE TABLE customers (id integer PRIMARY KEY, name varchar(40) NOT NULL, balance numeric(10,2));" +
          "CREATE TABLE orders (customer_id integer REFERENCES customers, number integer, PRIMARY KEY (customer_id, number))");
        using (PgSqlConnection connection = new PgSqlConnection(db.ConnectionString()))
        {
          // The tables are created first because the scope and table descriptions are built from
          // this same connection.
          DbSyncScopeDescription scope = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("s", connection);
          scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("customers", connection));
          scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("orders", connection));
          new PgSqlSyncScopeProvisioning(connection, scope).Apply();
        }
      }
    }

    public void Dispose()
    {
      first.Dispose();
      second.Dispose();
    }

    /// <summary>
    /// `Direction` is `Upload`, so changes flow from the local provider (`from`) to the remote one
    /// (`to`). If a test passes its own providers, `from` and `to` are ignored.
    /// </summary>
    private static int Sync(Db from, Db to, PgSqlSyncProvider sender = null, PgSqlSyncProvider receiver = null)
    {
      SyncOrchestrator session = new SyncOrchestrator
      {
        LocalProvider = sender ?? new PgSqlSyncProvider("s", new PgSqlConnection(from.ConnectionString())),
        RemoteProvider = receiver ?? new PgSqlSyncProvider("s", new PgSqlConnection(to.ConnectionString())),
        Direction = SyncDirectionOrder.Upload
      };
      return session.Synchronize().UploadChangesApplied;
    }

    private static string Rows(Db db)
    {
      // An empty table makes its half empty, so a database with no rows prints " | ". A null
      // balance prints "-". A balance of 10 prints as 10.00 because of numeric(10,2).
      return db.Scalar("SELECT string_agg(id || ':' || name || ':' || coalesce(balance::text, '-'), ' ' ORDER BY id) FROM customers") +
        " | " + db.Scalar("SELECT string_agg(customer_id || '/' || number, ' ' ORDER BY 1) FROM orders");
    }

    [Fact]
    public void ChangesInTheFirstReachTheSecondOnce()
    {
      // The net effect is that Ann is renamed Anna and Bob and Cy are gone. Bob's order is deleted
      // before Bob because of the foreign key.
      first.Scalar("INSERT INTO customers VALUES (1, 'Ann', 10), (2, 'Bob', NULL), (3, 'Cy', 1); INSERT INTO orders VALUES (1, 1), (2, 1);" +
        "UPDATE customers SET name = 'Anna' WHERE id = 1; DELETE FROM orders WHERE customer_id = 2; DELETE FROM customers WHERE id IN (2, 3)");
      Sync(first, second);
      Assert.Equal("1:Anna:10.00 | 1/1", Rows(second));
      // Nothing has changed in `first` since the last upload, so no changes are applied.
      Assert.Equal(0, Sync(first, second));
    }

    [Fact]
    public void ChangesInTheSecondReachTheFirstTheOtherWay()
    {
      first.Scalar("INSERT INTO customers VALUES (1, 'Ann', 10)");
      Sync(first, second);
      second.Scalar("UPDATE customers SET balance = 5; INSERT INTO customers VALUES (4, 'Dee', 0)");
      // The two changes are the balance update of row 1 and the insert of row 4.
      Assert.Equal(2, Sync(second, first));
      Assert.Equal("1:Ann:5.00 4:Dee:0.00 | ", Rows(first));
      // The rows applied to `first` by the reverse sync are not sent back to `second`, so nothing
      // is applied.
      Assert.Equal(0, Sync(first, second));
    }

    [Fact]
    public void AChangeRefusedByTheReceiverRollsBackItsWholeSession()
    {
      // The check exists only on `second`, so Bob's negative balance is accepted in `first` and
      // refused when it is applied to `second`.
      second.Scalar("ALTER TABLE customers ADD CHECK (balance >= 0)");
      first.Scalar("INSERT INTO customers VALUES (1, 'Ann', 10), (2, 'Bob', -1)");
      Assert.Throws<PgSqlException>(() => Sync(first, second));
      // Ann is absent too, because the whole session was rolled back.
      Assert.Equal(" | ", Rows(second));

      first.Scalar("UPDATE customers SET balance = 0 WHERE id = 2");
      // Both rows are sent again, because the failed session applied nothing.
      Assert.Equal(2, Sync(first, second));
      Assert.Equal("1:Ann:10.00 2:Bob:0.00 | ", Rows(second));
    }

    [Fact]
    public void ARowAddedAndRemovedBeforeTheSessionArrivesAsATombstoneThatRemovesNothing()
    {
      first.Scalar("INSERT INTO customers VALUES (1, 'Ann', 10); DELETE FROM customers");
      // The insert and delete leave one deleted row, which counts as one applied change but adds
      // nothing to `second`.
      Assert.Equal(1, Sync(first, second));
      Assert.Equal(" | ", Rows(second));
    }

    /// <summary>
    /// A provider that reads the isolation of each transaction it opens from the server.
    /// </summary>
    private class Observed : PgSqlSyncProvider
    {
      /// <summary>
      /// Each transaction appends its level and a space, so "serializable " means exactly one
      /// transaction was opened.
      /// </summary>
      public string Isolation;

      public Observed(Db db)
      {
        ScopeName = "s";
        Connection = new PgSqlConnection(db.ConnectionString());
      }

      private IDbTransaction Observe(IDbTransaction transaction)
      {
        // This runs after the base call has opened the transaction, so it reports that
        // transaction's level.
        Isolation += new PgSqlCommand("SHOW transaction_isolation", (PgSqlConnection)Connection).ExecuteScalar() + " ";
        return transaction;
      }

      protected override IDbTransaction CreateApplicationTransaction()
      {
        return Observe(base.CreateApplicationTransaction());
      }

      protected override IDbTransaction CreateEnumerationTransaction()
      {
        return Observe(base.CreateEnumerationTransaction());
      }
    }

    [Fact]
    public void ChangesAreReadAndAppliedInSerializableTransactions()
    {
      Observed sender = new Observed(first), receiver = new Observed(second);
      Sync(first, second, sender, receiver);
      Assert.Equal("serializable ", sender.Isolation);
      Assert.Equal("serializable ", receiver.Isolation);
    }
  }
}
