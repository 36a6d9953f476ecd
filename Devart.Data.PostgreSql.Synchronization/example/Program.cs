/*
 * Every step runs on a fresh connection opened by Execute or Print. The two connections kept in
 * Main serve only provisioning, the sync providers and deprovisioning. Each connection string is
 * the Server app setting with a Database keyword appended. Main depends on its order: each
 * database is recreated and its tables are created before the descriptions read their columns, and
 * the row changes are made only after both databases are provisioned.
 */
using System;
using System.Configuration;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Synchronization;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;

namespace Example
{
  /// <summary>
  /// Provisions one scope of two tables on two databases, changes rows in the first, runs a session
  /// each way and prints what moved, then removes the scope.
  /// </summary>
  static class Program
  {
    /// <summary>
    /// The shared base of every connection string here; it must not carry its own Database keyword,
    /// because each use appends one.
    /// </summary>
    static readonly string Server = ConfigurationManager.AppSettings["Server"];

    static void Main()
    {
      string[] databases = { "sync_example_first", "sync_example_second" };
      PgSqlConnection[] connections = new PgSqlConnection[2];
      for (int i = 0; i < 2; i++)
      {
        // WITH (FORCE) drops the database even while other sessions hold it, so a rerun starts
        // from empty databases.
        Execute("postgres", "DROP DATABASE IF EXISTS " + databases[i] + " WITH (FORCE)");
        Execute("postgres", "CREATE DATABASE " + databases[i]);
        Execute(databases[i], "CREATE TABLE customers (id integer PRIMARY KEY, name varchar(40) NOT NULL, balance numeric(10,2), note text);" +
          "CREATE TABLE orders (customer_id integer, number integer, amount numeric(10,2), PRIMARY KEY (customer_id, number))");
        connections[i] = new PgSqlConnection(Server + ";Database=" + databases[i]);
        // The scope and table descriptions are read from the live database through this
        // connection, so the tables above must already exist.
        DbSyncScopeDescription scope = PgSqlSyncDescriptionBuilder.GetDescriptionForScope("example", connections[i]);
        scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("customers", connections[i]));
        scope.Tables.Add(PgSqlSyncDescriptionBuilder.GetDescriptionForTable("orders", connections[i]));
        new PgSqlSyncScopeProvisioning(connections[i], scope).Apply();
      }
      Console.WriteLine("Provisioned scope 'example' on " + string.Join(" and ", databases) + ".");

      // Customer 3 is inserted and deleted in one step, and customer 1's balance goes from 10.50
      // to 20. The orders point at customers 1 and 2, with no foreign key declared.
      Execute(databases[0], "INSERT INTO customers VALUES (1, 'Ann', 10.50, NULL), (2, 'Bob', 0, 'new'), (3, 'Cy', 5, NULL);" +
        "INSERT INTO orders VALUES (1, 1, 99.90), (2, 1, 5);" +
        "UPDATE customers SET balance = 20 WHERE id = 1; DELETE FROM customers WHERE id = 3");
      Console.WriteLine("First: 3 customers inserted, 1 updated, 1 deleted; 2 orders inserted.");
      Sync(connections[0], connections[1], "first to second");
      // The same pair again, with nothing changed since the last session, to show what a repeat
      // sends.
      Sync(connections[0], connections[1], "first to second, nothing new");

      // Only order 2/1 matches customer_id = 2, so its amount goes from 5 to 7.
      Execute(databases[1], "UPDATE orders SET amount = 7 WHERE customer_id = 2");
      Console.WriteLine("Second: 1 order updated.");
      // Swapping the arguments makes the second database the local side, so Upload now carries its
      // change to the first.
      Sync(connections[1], connections[0], "second to first");
      Print(databases[0]);

      for (int i = 0; i < 2; i++)
        new PgSqlSyncScopeDeprovisioning(connections[i]).RemoveProvisioning("example");
      Console.WriteLine("Removed scope 'example' from both databases.");
    }

    static void Sync(PgSqlConnection local, PgSqlConnection remote, string title)
    {
      // Upload sends the local provider's changes to the remote provider only;
      // UploadChangesApplied counts the changes applied on the remote side.
      SyncOrchestrator session = new SyncOrchestrator
      {
        LocalProvider = new PgSqlSyncProvider("example", local),
        RemoteProvider = new PgSqlSyncProvider("example", remote),
        Direction = SyncDirectionOrder.Upload
      };
      Console.WriteLine("Session " + title + ": " + session.Synchronize().UploadChangesApplied + " changes applied.");
    }

    static void Print(string database)
    {
      using (PgSqlConnection connection = new PgSqlConnection(Server + ";Database=" + database))
      {
        connection.Open();
        // Both selects yield one text column, so UNION ALL can join them. ORDER BY 1 sorts by that
        // text, putting "customer" lines before "order" lines, and a null balance prints as '-'.
        PgSqlCommand command = new PgSqlCommand("SELECT 'customer ' || id || ' ' || name || ' ' || coalesce(balance::text, '-') FROM customers UNION ALL " +
          "SELECT 'order ' || customer_id || '/' || number || ' ' || amount FROM orders ORDER BY 1", connection);
        using (var reader = command.ExecuteReader())
          while (reader.Read())
            Console.WriteLine("  " + database + ": " + reader.GetString(0));
      }
    }

    /// <summary>
    /// Opens and closes its own connection for each call; the text may hold several statements
    /// separated by semicolons.
    /// </summary>
    static void Execute(string database, string sql)
    {
      using (PgSqlConnection connection = new PgSqlConnection(Server + ";Database=" + database))
      {
        connection.Open();
        new PgSqlCommand(sql, connection).ExecuteNonQuery();
      }
    }
  }
}
