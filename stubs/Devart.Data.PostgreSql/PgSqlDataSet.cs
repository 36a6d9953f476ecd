// Part of the replacement for the maker's PostgreSQL provider (see PgSqlConnection.cs).
using System.Data;
using System.Runtime.Serialization;
using Devart.Common;

namespace Devart.Data.PostgreSql
{
  public class PgSqlDataSet : DataSet
  {
    public PgSqlConnection Connection { get; set; }

    public object Owner { get; set; }

    public string Name { get; set; }
  }

  public class PgSqlDataTable : DbDataTable
  {
    public PgSqlDataTable()
    {
    }

    protected PgSqlDataTable(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public new PgSqlConnection Connection
    {
      get { return (PgSqlConnection)base.Connection; }
      set { base.Connection = value; }
    }

    public new PgSqlCommand SelectCommand
    {
      get { return (PgSqlCommand)base.SelectCommand; }
      set { base.SelectCommand = value; }
    }

    public new PgSqlCommand InsertCommand
    {
      get { return (PgSqlCommand)base.InsertCommand; }
      set { base.InsertCommand = value; }
    }

    public new PgSqlCommand UpdateCommand
    {
      get { return (PgSqlCommand)base.UpdateCommand; }
      set { base.UpdateCommand = value; }
    }

    public new PgSqlCommand DeleteCommand
    {
      get { return (PgSqlCommand)base.DeleteCommand; }
      set { base.DeleteCommand = value; }
    }
  }
}
