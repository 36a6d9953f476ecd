using System;
using System.IO;
using System.Windows.Forms;
using CrmDemo;
using Devart.Data.PostgreSql;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Mono's WebBrowser never raises Navigating, so webBrowser_Navigating is called here with a browser
  /// on the create link; its database branch needs the page's text, which Mono reads back empty, so that
  /// branch's work runs in the handler's order on MainForm's own connection and scripts.
  /// </summary>
  public class ErrorPageTests : WindowTest
  {
    public ErrorPageTests()
      : base(false)
    {
    }

    private PgSqlScript Script(string name)
    {
      return Crm.Field<PgSqlScript>(form, name);
    }

    private bool ErrorPageShown
    {
      get { return Crm.Field<WebBrowser>(form, "webBrowser").Visible; }
    }

    private static long Tables(string database)
    {
      using (PgSqlConnection connection = new PgSqlConnection(Db.Server + "Database=" + database))
      {
        connection.Open();
        return (long)new PgSqlCommand("SELECT count(*) FROM information_schema.tables WHERE table_schema = 'test'", connection).ExecuteScalar();
      }
    }

    [Fact]
    public void TheErrorPageIsWrittenWithBothPlaceholdersFilled()
    {
      Crm.Call(form, "ShowError", "relation \"Orders\" does not exist", "table");
      string page = File.ReadAllText(Path.Combine(Path.GetTempPath(), "error.html"));
      Assert.Contains("relation \"Orders\" does not exist", page);
      Assert.Contains("Create the table", page);
      Assert.Contains("href=\"create\"", page);
      Assert.DoesNotContain("{#", page);
      // webBrowser_Navigating takes a page that mentions a database for the missing-database case.
      Assert.DoesNotContain("database", page);
      Assert.True(ErrorPageShown);
    }

    [Fact]
    public void AMissingDatabaseIsCreatedWithItsSchemaAndTables()
    {
      string name = "missing_" + db.Name;
      Connection.Database = name;
      Crm.Connect(form);
      Assert.True(ErrorPageShown);
      try
      {
        Script("scriptBase").ScriptText = Script("scriptBase").ScriptText.Replace("testdb", name);
        Connection.Database = string.Empty;
        Connection.Open();
        Script("scriptBase").Execute();
        Connection.Database = name;
        Connection.Schema = "test";
        Script("scriptTables").Execute();
        Crm.Call(form, "OpenTables");

        Assert.Equal(6L, Tables(name));
        Assert.False(ErrorPageShown);
        Assert.Equal("0 records count.", Crm.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
      }
      finally
      {
        Connection.Close();
        Db.Execute("DROP DATABASE IF EXISTS " + name + " WITH (FORCE)");
      }
    }

    /// <summary>
    /// A browser following the error page's create link; its page reads back empty, as under Mono.
    /// </summary>
    private class CreateLink : WebBrowser
    {
      public override string StatusText
      {
        get { return "create"; }
      }
    }

    [Fact]
    public void TheCreateLinkMakesTheMissingTablesInTheExistingDatabase()
    {
      Crm.Connect(form);
      Assert.True(ErrorPageShown);

      using (WebBrowser link = new CreateLink())
        Crm.Call(form, "webBrowser_Navigating", link, null);
      Assert.Equal(6L, Tables(db.Name));
      Assert.False(ErrorPageShown);
    }
  }
}
