// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Devart.Common
{
  /// <summary>
  /// A table that reads its rows through SelectCommand. With CachedUpdates false, each row added, changed
  /// or deleted is written to the server at once through the Insert, Update and DeleteCommand; a row
  /// changed or deleted on the server since it was read fails with DBConcurrencyException.
  /// </summary>
  public class DbDataTable : DataTable
  {
    private bool opening;

    public DbDataTable()
    {
    }

    protected DbDataTable(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public DbConnection Connection { get; set; }

    public DbCommand SelectCommand { get; set; }

    public DbCommand InsertCommand { get; set; }

    public DbCommand UpdateCommand { get; set; }

    public DbCommand DeleteCommand { get; set; }

    public DataTableMapping TableMapping { get; } = new DataTableMapping();

    public object Owner { get; set; }

    public string Name { get; set; }

    public bool CachedUpdates { get; set; }

    public bool FetchAll { get; set; }

    public int MaxRecords { get; set; }

    public bool NonBlocking { get; set; }

    public bool QueryRecordCount { get; set; }

    public bool Quoted { get; set; }

    public bool ReturnProviderSpecificTypes { get; set; }

    public int StartRecord { get; set; }

    public string UpdatingTable { get; set; }

    public void Open()
    {
      opening = true;
      BeginLoadData();
      try
      {
        new Adapter { SelectCommand = SelectCommand }.Fill(this);
      }
      finally
      {
        EndLoadData();
        opening = false;
      }
    }

    /// <summary>
    /// Typed tables build their columns themselves and override this with nothing to do.
    /// </summary>
    protected virtual void CreateColumns()
    {
    }

    // The server is written while the change is pending, so that a refusal reaches the caller and
    // cancels the change; DataTable ignores exceptions thrown once a change has been made.
    protected override void OnRowChanging(DataRowChangeEventArgs e)
    {
      base.OnRowChanging(e);
      if (e.Action == DataRowAction.Add)
        Write(InsertCommand, e.Row);
      else if (e.Action == DataRowAction.Change)
        Write(UpdateCommand, e.Row);
    }

    protected override void OnRowChanged(DataRowChangeEventArgs e)
    {
      base.OnRowChanged(e);
      if (WritesThrough && (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
        e.Row.AcceptChanges();
    }

    protected override void OnRowDeleting(DataRowChangeEventArgs e)
    {
      base.OnRowDeleting(e);
      Write(DeleteCommand, e.Row);
    }

    protected override void OnRowDeleted(DataRowChangeEventArgs e)
    {
      base.OnRowDeleted(e);
      if (WritesThrough)
        e.Row.AcceptChanges();
    }

    private bool WritesThrough
    {
      get { return !CachedUpdates && !opening; }
    }

    /// <summary>
    /// Binds each parameter to its source column: Original reads the row as it was read, Current the
    /// values being written; with SourceColumnNullMapping it carries 1 for a null value and 0 otherwise.
    /// An update or delete must find its row.
    /// </summary>
    private void Write(DbCommand command, DataRow row)
    {
      if (!WritesThrough)
        return;
      foreach (DbParameter parameter in command.Parameters)
      {
        object value = row[parameter.SourceColumn, parameter.SourceVersion == DataRowVersion.Original ? DataRowVersion.Original : DataRowVersion.Default];
        parameter.Value = parameter.SourceColumnNullMapping ? (value == DBNull.Value ? 1 : 0) : value;
      }
      if (command.ExecuteNonQuery() == 0 && command != InsertCommand)
        throw new DBConcurrencyException("Concurrency violation: the command affected 0 of the expected 1 records.", null, new[] { row });
    }

    [DesignerCategory("Code")]
    private class Adapter : DbDataAdapter
    {
    }
  }
}
