/*
 * Drives the main window through its own handlers: connecting through the dialog, switching pages
 * from the entity list, adding, editing and deleting rows, filtering orders and products,
 * disconnecting and recovering from a refused connection, checking the status text and the server
 * rows after each step. Parallel runs are off for the whole assembly, so the local server and the
 * error.html in the temp folder serve one test at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrmDemo;
using Devart.Data.PostgreSql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  public class MainFormTests : WindowTest
  {
    public MainFormTests()
      : base(true)
    {
      // The base constructor created and opened the tables; closing the connection here leaves
      // each test disconnected, so its own Connect goes through the dialog.
      Connection.Close();
    }

    private string Status
    {
      get { return Crm.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text; }
    }

    [Fact]
    public void StartShowsTheOrderPage()
    {
      Assert.Equal(MainForm.SampleName + " - Order", form.Text);
      Assert.Equal(4, Crm.Field<ListView>(form, "lvEntityList").Items.Count);
      Assert.IsType<OrderListControl>(Crm.Field<BaseControl>(form, "currentControl"));
      Assert.Equal("0 records count.", Status);
    }

    private BaseListControl Page
    {
      get { return Crm.Field<BaseListControl>(form, "currentControl"); }
    }

    private Form Connect()
    {
      return Crm.Connect(form);
    }

    private void Show(string entity)
    {
      // Selecting the matching item and clearing every other one leaves a single selection, which
      // switches the page, as the title checks after each call show.
      foreach (ListViewItem item in Crm.Field<ListView>(form, "lvEntityList").Items)
        item.Selected = item.Text == entity;
    }

    private void Press(Keys keys)
    {
      Crm.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(keys));
    }

    private static void Choose(ComboBox list, string text)
    {
      list.SelectedIndex = list.FindStringExact(text);
      // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the protected
      // raiser is called by reflection to run the page's handler.
      Crm.Call(list, "OnSelectionChangeCommitted", EventArgs.Empty);
    }

    private void Seed()
    {
      // Acme has orders 1 and 2 and Globex order 3; Stone is on orders 2 and 3; order 1 has
      // products 1 and 2, order 2 product 1, order 3 none; Pen is in Office and Desk has no
      // category.
      db.Scalar("INSERT INTO \"Company\" (\"CompanyID\", \"CompanyName\") VALUES (1, 'Acme'), (2, 'Globex');" +
        "INSERT INTO \"Person Contact\" (\"ContactID\", \"LastName\") VALUES (1, 'Lee'), (2, 'Stone');" +
        "INSERT INTO \"Orders\" VALUES (1, 1, 1, '2026-12-01'), (2, 1, 2, '2026-12-02'), (3, 2, 2, '2026-12-03');" +
        "INSERT INTO \"Product Categories\" VALUES (1, 'Office', NULL);" +
        "INSERT INTO \"Products\" (\"ProductID\", \"ProductName\", \"CategoryID\") VALUES (1, 'Pen', 1), (2, 'Desk', NULL);" +
        "INSERT INTO \"Order Details\" (\"OrderID\", \"ProductID\") VALUES (1, 1), (1, 2), (2, 1)", "test");
    }

    [Fact]
    public void ConnectOpensTheTables()
    {
      Seed();
      Assert.IsType<ConnectForm>(Connect());
      Assert.True(Crm.Field<ToolStripButton>(form, "tbDisconnect").Enabled);
      Assert.False(Crm.Field<ToolStripButton>(form, "tbConnect").Enabled);
      Assert.Equal("Open", Crm.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
      // The three seeded orders, shown on the order page that the window starts with.
      Assert.Equal("3 records count.", Status);
    }

    /// <summary>
    /// Presses the page's button of that caption.
    /// </summary>
    private void Press(string button)
    {
      // Single throws unless the page has exactly one button panel; every button in it with the
      // caption is clicked.
      foreach (Control control in Page.Controls.OfType<FlowLayoutPanel>().Single().Controls)
        if (control.Text == button)
          ((Button)control).PerformClick();
    }

    [Fact]
    public void EachPageShowsItsOwnTableAndWritesItsChangesAtOnce()
    {
      Seed();
      Connect();
      // Each entry is the list item, the column read from every row, and its values in row order;
      // the record count follows from them, so Lee Stone gives 2 records count.
      foreach (string[] page in new[] { new[] { "Contact", "LastName", "Lee Stone" }, new[] { "Company", "CompanyName", "Acme Globex" },
        new[] { "Product", "ProductName", "Pen Desk" }, new[] { "Order", "OrderID", "1 2 3" } })
      {
        Show(page[0]);
        Assert.Equal(MainForm.SampleName + " - " + page[0], form.Text);
        Assert.Equal(page[2], string.Join(" ", Page.dataLink.Cast<DataRowView>().Select(row => row[page[1]])));
        Assert.Equal(page[2].Split(' ').Length + " records count.", Status);
      }

      Show("Contact");
      Press("Add");
      DataRowView contact = (DataRowView)Page.dataLink.Current;
      contact["ContactID"] = 7;
      contact["LastName"] = "Hill";
      // EndEdit commits the new row, and the server read right after shows it was written then,
      // not at some later save.
      contact.EndEdit();
      Assert.Equal("Record added successfully.", Status);
      Assert.Equal("Hill", db.Scalar("SELECT \"LastName\" FROM \"Person Contact\" WHERE \"ContactID\" = 7", "test"));

      contact["LastName"] = "Hills";
      contact.EndEdit();
      Assert.Equal("Record updated successfully.", Status);
      Assert.Equal("Hills", db.Scalar("SELECT \"LastName\" FROM \"Person Contact\" WHERE \"ContactID\" = 7", "test"));

      Press("Delete");
      Assert.Equal("Record deleted successfully.", Status);
      Assert.Equal("Lee Stone", db.Scalar("SELECT string_agg(\"LastName\", ' ' ORDER BY 1) FROM \"Person Contact\"", "test"));
    }

    [Fact]
    public void TheOrderPageShowsTheLinesOfTheSelectedOrder()
    {
      Seed();
      Connect();
      Func<string> details = () => string.Join(" ", Crm.Field<DataGridView>(Page, "gridDetails").Rows.Cast<DataGridViewRow>().Select(row => row.Cells["ProductID"].Value));
      string[] lines = { "1 2", "1", "" };
      for (int i = 0; i < lines.Length; i++)
      {
        // Position picks orders 1, 2 and 3 in turn; order 3 has no lines, so the grid is empty.
        Page.dataLink.Position = i;
        Assert.Equal(lines[i], details());
      }

      // A page built on rows already loaded shows the first order's lines at once.
      Show("Company");
      Show("Order");
      Assert.Equal(lines[0], details());
    }

    [Fact]
    public void OrderFiltersNarrowTogetherAndClearOneByOne()
    {
      Seed();
      Connect();
      // Acme leaves orders 1 and 2; adding Stone leaves order 2 alone.
      Choose(Crm.Field<ComboBox>(Page, "cbCompany"), "Acme");
      Assert.Equal(2, Page.dataLink.Count);
      Choose(Crm.Field<ComboBox>(Page, "cbContact"), "Stone");
      Assert.Single(Page.dataLink);

      // Alt+L clears only the company filter, so the Stone filter still leaves orders 2 and 3;
      // Alt+A then clears the rest and all 3 return.
      Press(Keys.Alt | Keys.L);
      Assert.Equal(2, Page.dataLink.Count);
      Assert.Equal(-1, Crm.Field<ComboBox>(Page, "cbCompany").SelectedIndex);
      Press(Keys.Alt | Keys.A);
      Assert.Equal(3, Page.dataLink.Count);
    }

    [Fact]
    public void ProductCategoryFilterNarrowsAndAltAClearsIt()
    {
      Seed();
      Connect();
      Show("Product");
      // Office holds only Pen; Alt+A brings back Desk, which has no category.
      Choose(Crm.Field<ComboBox>(Page, "cbCategory"), "Office");
      Assert.Single(Page.dataLink);
      Press(Keys.Alt | Keys.A);
      Assert.Equal(2, Page.dataLink.Count);
    }

    [Fact]
    public void DisconnectByButtonOrAltDClosesEmptiesAndDisables()
    {
      Seed();
      // The loop connects anew before each of the two ways of disconnecting, so each starts from
      // an open connection.
      foreach (Action disconnect in new Action[] { () => Crm.Call(form, "tbDisconnect_Click", form, EventArgs.Empty), () => Press(Keys.Alt | Keys.D) })
      {
        Connect();
        Assert.True(Page.Controls[0].Enabled);
        disconnect();
        Assert.Equal(System.Data.ConnectionState.Closed, Connection.State);
        Assert.Equal(0, form.crmDemoDataSet.Orders.Rows.Count);
        Assert.Equal("0 records count.", Status);
        Assert.False(Page.Controls[0].Enabled);
      }
      Show("Company");
      Assert.False(Page.Controls[0].Enabled);
    }

    [Fact]
    public void AboutOpensTheAboutDialog()
    {
      Form dialog = Ui.Modal(() => Crm.Call(form, "linkAbout_LinkClicked", form, null), about => about.AcceptButton.PerformClick());
      Assert.IsType<Samples.AboutForm>(dialog);
    }

    [Fact]
    public void ARefusedConnectionShowsTheErrorPageAndTheWindowStaysUsable()
    {
      // Kept so the second half can restore the working connection after pointing it at a database
      // that does not exist.
      string settings = Connection.ConnectionString;
      Connection.Database = "missing_" + db.Name;
      // A failed open ends the dialog with Cancel and leaves the error page both in the temp file
      // and in view.
      Assert.Equal(DialogResult.Cancel, Connect().DialogResult);
      Assert.Contains("database \"missing_" + db.Name + "\" does not exist", File.ReadAllText(Path.Combine(Path.GetTempPath(), "error.html")));
      Assert.True(Crm.Field<WebBrowser>(form, "webBrowser").Visible);
      Assert.Equal(System.Data.ConnectionState.Closed, Connection.State);

      Connection.ConnectionString = settings;
      Connect();
      Assert.Equal(System.Data.ConnectionState.Open, Connection.State);
      Assert.False(Crm.Field<WebBrowser>(form, "webBrowser").Visible);
    }

    [Fact]
    public void ConnectFormTellsAnEmptyRequiredFieldAndOpensNothing()
    {
      using (ConnectForm dialog = new ConnectForm(Connection))
      {
        // The fifth field is the database one; a single space counts as empty, and DialogResult
        // None keeps the dialog open.
        Crm.Field<TextBox[]>(dialog, "fields")[4].Text = " ";
        Crm.Call(dialog, "btConnect_Click", dialog, EventArgs.Empty);
        Assert.Equal("Database is required.", Crm.Field<Label>(dialog, "lbMessage").Text);
        Assert.Equal(System.Data.ConnectionState.Closed, Connection.State);
        Assert.Equal(DialogResult.None, dialog.DialogResult);
      }
    }
  }
}
