/*
 * Main window of the CRM demo. Picking an entity in the list view swaps a matching list control
 * into the page panel. The connection's state drives the toolbar buttons, the status bar and
 * whether the hosted control is enabled. After a successful connect, every table of the shared
 * dataset is opened. Failures show an HTML error page in the embedded browser, and a "create" link
 * on that page can build the database and its tables. MainForm_Load must select an entity first,
 * because the state handler casts currentControl without checking it.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Common;
using Devart.Data.PostgreSql;
using CrmDemo.Properties;
using Samples;

namespace CrmDemo
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// List control hosted in pnPage. It is replaced and disposed on each selection, and its
		/// dataLink list feeds the record messages in the status bar.
		/// </summary>
		private BaseControl currentControl;

		internal const string SampleName = "dotConnect for PostgreSQL CRM Demo";

		/// <summary>
		/// Title captured on Load; each selection appends " - Entity" to it.
		/// </summary>
		private string originalText;

		/// <summary>
		/// Compared case-insensitively with PgSqlException.ErrorCode; a match shows the error page
		/// with the word "table".
		/// </summary>
		private const string INVALID_OBJECT = "42P01";

		public MainForm()
		{
			InitializeComponent();

			Text = SampleName;
			connection.ConnectionString = Settings.Default.crm_demoConnectionString;
		}

		#region Events Handling

		private void lvEntityList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the old item is deselected (zero selected items), and that
			// case is ignored.
			if (lvEntityList.SelectedItems.Count == 1)
			{
				ListViewItem item = lvEntityList.SelectedItems[0];

				BaseControl newControl;

				switch (item.Text)
				{
					case "Contact":
						newControl = new ContactListControl();
						break;

					case "Company":
						newControl = new CompanyListControl();
						break;

					case "Order":
						newControl = new OrderListControl();
						break;

					case "Product":
						newControl = new ProductListControl();
						break;

					// Only reachable if list item texts stop matching the four items created in
					// the designer.
					default:
						throw new InvalidOperationException();
				}

				Text = originalText + " - " + item.Text;

				newControl.Dock = DockStyle.Fill;
				newControl.Parent = pnPage;
				// Unhook the old list before disposing it so its changes no longer reach the
				// status bar.
				if (currentControl != null)
				{
					((IBindingList)currentControl.dataLink.List).ListChanged -= new ListChangedEventHandler(content_ListChanged);
					currentControl.Parent = null;
					currentControl.Dispose();
				}
				currentControl = newControl;
				((BaseListControl)currentControl).ControlsEnabled(connection.State == ConnectionState.Open);

				// The synthetic Reset event shows the row count at once: a list of 12 rows gives
				// "12 records count.".
				IBindingList bl = (IBindingList)currentControl.dataLink.List;
				bl.ListChanged += new ListChangedEventHandler(content_ListChanged);
				content_ListChanged(bl, new ListChangedEventArgs(ListChangedType.Reset, 0));
			}
		}

		private void connection_StateChange(object sender, StateChangeEventArgs e)
		{
			tbDisconnect.Enabled = connection.State == ConnectionState.Open;
			((BaseListControl)currentControl).ControlsEnabled(connection.State == ConnectionState.Open);
			tbConnect.Enabled = connection.State != ConnectionState.Open;
			toolStripStatusLabel1.Text = connection.State.ToString();

			// Constraints are turned off first so related tables can be cleared in any order,
			// leaving no stale rows after disconnecting.
			if (e.CurrentState == ConnectionState.Closed)
			{
				crmDemoDataSet.EnforceConstraints = false;
				for (int i = 0; i < crmDemoDataSet.Tables.Count; i++)
					((DbDataTable)crmDemoDataSet.Tables[i]).Clear();
			}
		}

		private void tbConnect_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(connection.ConnectionString))
				connection.ConnectionString = Settings.Default.crm_demoConnectionString;

			ConnectForm connectForm = new ConnectForm(connection);
			connectForm.ConnectionError += new ConnectForm.ConnectionErrorHandler(OnConnectionError);
			try
			{
				// Tables are opened only if the dialog returns OK; a PgSqlException raised while
				// opening them is caught below.
				if (connectForm.ShowDialog() == DialogResult.OK)
					OpenTables();				
			}
			catch (PgSqlException ex)
			{
				if (string.Compare(ex.ErrorCode, INVALID_OBJECT, true) == 0)
				{
					ShowError(ex.Message, "table");
				}
				else
					MessageBox.Show(ex.Message, SampleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				connectForm.ConnectionError -= new ConnectForm.ConnectionErrorHandler(OnConnectionError);
			}

			// Runs after every connect attempt, dropping both Order filters so the reloaded data
			// is shown unfiltered.
			if (currentControl is OrderListControl)
            {
				((OrderListControl)currentControl).FilterClear("Company");
				((OrderListControl)currentControl).FilterClear("Contact");
			}
		}

		private void tbDisconnect_Click(object sender, EventArgs e)
		{
			connection.Close();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			originalText = this.Text; 
			// Index 2 is "Order"; selecting it raises SelectedIndexChanged, which creates
			// currentControl before any connection event.
			lvEntityList.Items[2].Selected = true;
		}

		private void content_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
				toolStripStatusLabel2.Text = "Record added successfully.";

			else if (e.ListChangedType == ListChangedType.ItemDeleted)
				toolStripStatusLabel2.Text = "Record deleted successfully.";

			else if (e.ListChangedType == ListChangedType.ItemChanged)
				toolStripStatusLabel2.Text = "Record updated successfully.";

			else if (e.ListChangedType == ListChangedType.Reset && (sender is IList))
			{
				toolStripStatusLabel2.Text = Convert.ToString(((IList)sender).Count) + " records count.";
			}
		}

		private void linkAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new Samples.AboutForm().ShowDialog();
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+D closes the connection even when no entity is selected; the other shortcuts
			// need a selection.
			if (e.Alt && e.KeyCode == Keys.D)
			{
				connection.Close();
			}
			else
			{
				if (lvEntityList.SelectedItems.Count == 0)
					return;

				string currentEntity = lvEntityList.SelectedItems[0].Text;

				if (e.Alt && e.KeyCode == Keys.A)
				{
					if (currentEntity == "Product")
						((ProductListControl)currentControl).FilterClear();
					else if (currentEntity == "Order")
						((OrderListControl)currentControl).FilterClear("Contact");
				}
				else if (e.Alt && e.KeyCode == Keys.L)
				{
					if (currentEntity == "Order")
						((OrderListControl)currentControl).FilterClear("Company");
				}
			}
		}

		private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// Runs only when the link clicked on the error page has status text ending in
			// "create".
			if (((WebBrowser)sender).StatusText.EndsWith("create"))
			{
				try
				{
					// A page mentioning "database" means the database must be created first.
					if (((WebBrowser)sender).DocumentText.Contains("database"))
					{
						// With Database empty, the open does not name the database that is about
						// to be created.
						connection.Database = string.Empty;
						connection.Open();
						scriptBase.Execute();
						connection.Database = "testdb";
						connection.Schema = "test";
					}
					scriptTables.Execute();
					OpenTables();
				}
				catch(Exception ex)
				{
					ShowError(ex.Message, "database");
				}
			}
		}

		protected void OnConnectionError(string message)
		{
			ShowError(message, "database");
		}

		private void ShowError(string exMessage, string replaceWord)
		{
			// Fills the embedded error.html template and writes the result to the temp folder,
			// where the browser, shown over the page panel, displays it.
			Stream stream = GetType().Assembly.GetManifestResourceStream("CrmDemo.error.html");
			string reloadPage;
			using (TextReader reader = new StreamReader(stream))
			{
				reloadPage = reader.ReadToEnd();
			}

			reloadPage = reloadPage.Replace("{#text}", exMessage);
			reloadPage = reloadPage.Replace("{#database}", replaceWord);

			string result = Path.Combine(Path.GetTempPath(), "error.html");

			using (TextWriter writer = new StreamWriter(result))
			{
				writer.Write(reloadPage);
			}

			webBrowser.Visible = true;
			webBrowser.Navigate(result);
		}

		private void OpenTables()
		{
			// and open tables
			crmDemoDataSet.EnforceConstraints = false;
			// Every table and its four commands are rebound to the shared connection before Open,
			// then refilled from scratch.
			foreach (DbDataTable t in this.crmDemoDataSet.Tables)
			{
				t.Clear();
				t.Connection = connection;
				t.SelectCommand.Connection = connection;
				t.InsertCommand.Connection = connection;
				t.UpdateCommand.Connection = connection;
				t.DeleteCommand.Connection = connection;
				t.Open();
			}
			webBrowser.Visible = false;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Removes the temp page that ShowError may have written.
			string result = Path.Combine(Path.GetTempPath(), "error.html");
			if (File.Exists(result))
				File.Delete(result);
		}

		#endregion
	}
}
