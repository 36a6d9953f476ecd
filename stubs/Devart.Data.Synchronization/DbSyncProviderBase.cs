// Part of the replacement for the maker's sync provider base (see SyncConnection.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Synchronization.Data;

namespace Devart.Data.Synchronization
{
  /// <summary>
  /// One side of a sync session for a provisioned scope. Changes are read from the tracking tables and
  /// applied through the table procedures, each inside the transaction the derived provider opens; the
  /// anchor of the last changes applied is kept with the scope on the server.
  /// </summary>
  public abstract class DbSyncProviderBase : RelationalSyncProvider
  {
    private readonly string objectPrefix;
    private readonly string objectSchema;

    protected DbSyncProviderBase(string scopeName, DbConnection connection)
      : this(scopeName, connection, string.Empty, null)
    {
    }

    protected DbSyncProviderBase(string scopeName, DbConnection connection, string objectPrefix, string objectSchema)
    {
      ScopeName = scopeName;
      Connection = connection;
      this.objectPrefix = objectPrefix;
      this.objectSchema = objectSchema;
    }

    public string ScopeName { get; set; }

    public DbConnection Connection { get; set; }

    internal abstract SyncConnection CreateSyncConnection(DbConnection connection);

    protected abstract IDbTransaction CreateApplicationTransaction();

    protected abstract IDbTransaction CreateEnumerationTransaction();

    public override long GetReceivedAnchor()
    {
      return Run(null, c => c.ReadReceivedAnchor(ScopeName));
    }

    public override DataSet GetChanges(long receivedAnchor, out long newAnchor)
    {
      long anchor = receivedAnchor;
      DataSet changes = Run(CreateEnumerationTransaction, c =>
      {
        DataSet tables = new DataSet(ScopeName);
        foreach (SyncAdapterConfiguration adapter in c.ReadConfiguration(ScopeName).AdapterConfigurations)
        {
          DbCommand command = c.CreateProcedureCommand(adapter.SelectChangesProcName);
          command.Parameters["sync_min_timestamp"].Value = receivedAnchor;
          DataTable table = tables.Tables.Add(adapter.TableName);
          using (DbDataReader reader = command.ExecuteReader())
            table.Load(reader);
          foreach (DataRow row in table.Rows)
            anchor = Math.Max(anchor, (long)row["sync_timestamp"]);
        }
        return tables;
      });
      newAnchor = anchor;
      return changes;
    }

    /// <summary>
    /// Rows that remain go first, parent tables before their children; deleted rows follow, children
    /// first.
    /// </summary>
    public override int ApplyChanges(DataSet changes, long newAnchor)
    {
      return Run(CreateApplicationTransaction, c =>
      {
        List<SyncAdapterConfiguration> adapters = c.ReadConfiguration(ScopeName).AdapterConfigurations;
        int applied = 0;
        foreach (bool tombstones in new[] { false, true })
          foreach (SyncAdapterConfiguration adapter in tombstones ? Enumerable.Reverse(adapters) : adapters)
          {
            DataTable table = changes.Tables[adapter.TableName];
            if (table == null)
              continue;
            DbCommand command = c.CreateProcedureCommand(adapter.ApplyChangesProcName);
            foreach (DataRow row in table.Rows)
              if ((bool)row["sync_row_is_tombstone"] == tombstones)
              {
                foreach (DbParameter parameter in command.Parameters)
                  parameter.Value = row[parameter.ParameterName];
                command.ExecuteNonQuery();
                applied++;
              }
          }
        c.WriteReceivedAnchor(ScopeName, newAnchor);
        return applied;
      });
    }

    /// <summary>
    /// Runs the work on an open connection, inside the transaction if one is asked for; a failure rolls
    /// it back.
    /// </summary>
    private T Run<T>(Func<IDbTransaction> beginTransaction, Func<SyncConnection, T> work)
    {
      SyncConnection c = CreateSyncConnection(Connection);
      c.ObjectPrefix = objectPrefix ?? string.Empty;
      c.ObjectSchema = objectSchema;
      c.BeginConnection();
      try
      {
        if (beginTransaction == null)
          return work(c);
        IDbTransaction transaction = beginTransaction();
        c.Transaction = (DbTransaction)transaction;
        try
        {
          T result = work(c);
          transaction.Commit();
          return result;
        }
        catch
        {
          transaction.Rollback();
          throw;
        }
      }
      finally
      {
        c.EndConnection();
      }
    }
  }
}
