using System;
using System.Reflection;
using System.Windows.Forms;
using CrmDemo;
using Devart.Data.PostgreSql;

namespace Tests
{
  /// <summary>
  /// Reaches MainForm's own parts as its event handlers do.
  /// </summary>
  public static class Crm
  {
    public static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] arguments)
    {
      try
      {
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
      }
      catch (TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// The main window, shown, with its connection pointed at the test database.
    /// </summary>
    public static MainForm Show(Db db)
    {
      MainForm form = new MainForm();
      form.Show();
      Application.DoEvents();
      Field<PgSqlConnection>(form, "connection").ConnectionString = db.ConnectionString("test");
      return form;
    }

    /// <summary>
    /// Clicks Connect and accepts the dialog as it comes up; returns the dialog.
    /// </summary>
    public static Form Connect(MainForm form)
    {
      return Ui.Modal(() => Call(form, "tbConnect_Click", form, EventArgs.Empty), dialog => dialog.AcceptButton.PerformClick());
    }

    /// <summary>
    /// The window connected to a database that holds the program's tables, opened as after Connect.
    /// </summary>
    public static MainForm Connected(Db db)
    {
      MainForm form = Show(db);
      Field<PgSqlConnection>(form, "connection").Open();
      Field<PgSqlScript>(form, "scriptTables").Execute();
      Call(form, "OpenTables");
      return form;
    }
  }

  /// <summary>
  /// A test with its own database and main window: the window only shown, or connected to the
  /// program's tables.
  /// </summary>
  public abstract class WindowTest : IDisposable
  {
    protected readonly Db db = new Db();
    protected readonly MainForm form;

    protected WindowTest(bool withTables)
    {
      form = withTables ? Crm.Connected(db) : Crm.Show(db);
    }

    protected PgSqlConnection Connection
    {
      get { return Crm.Field<PgSqlConnection>(form, "connection"); }
    }

    public void Dispose()
    {
      form.Dispose();
      db.Dispose();
    }
  }
}
