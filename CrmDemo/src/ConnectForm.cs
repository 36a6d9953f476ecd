/*
 * Shows one text box for each connection-string key, filled in from the connection's current
 * string. On Connect, it writes the trimmed values back into that string and opens the connection.
 * The keys and captions arrays run in parallel: index i gives both the setting and its label, so
 * they must keep the same length and order. Settings is parsed from the whole string, so keys the
 * form does not show carry over unchanged into the new string. A required field left blank stops
 * at a message, and the connection is not touched.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace CrmDemo
{
	/// <summary>
	/// Asks for the connection's settings and opens it. A refused connection is handed to ConnectionError
	/// and the dialog closes without OK.
	/// </summary>
	public class ConnectForm : Form
	{
		public delegate void ConnectionErrorHandler(string message);

		public event ConnectionErrorHandler ConnectionError;

		private static readonly string[] keys = { "Host", "Port", "User Id", "Password", "Database", "Schema" };
		private static readonly string[] captions = { "Server", "Port", "User", "Password", "Database", "Schema" };

		private readonly PgSqlConnection connection;
		private readonly DbConnectionStringBuilder settings;
		private readonly TextBox[] fields = new TextBox[keys.Length];
		private readonly Label lbMessage = new Label { Location = new Point(12, 190), Size = new Size(300, 20), ForeColor = Color.Red };

		public ConnectForm(PgSqlConnection connection)
		{
			this.connection = connection;
			settings = new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
			for (int i = 0; i < keys.Length; i++)
			{
				object value;
				// For a key the string lacks, TryGetValue leaves value null, so that box starts
				// empty.
				settings.TryGetValue(keys[i], out value);
				// Each row sits 28 pixels below the one before it: the sixth box, i = 5, lands at
				// y = 12 + 140 = 152.
				fields[i] = new TextBox { Text = (string)value, Location = new Point(100, 12 + 28 * i), Width = 200, UseSystemPasswordChar = keys[i] == "Password" };
				Controls.Add(new Label { Text = captions[i] + ":", Location = new Point(12, 15 + 28 * i), AutoSize = true });
				Controls.Add(fields[i]);
			}
			Button btConnect = new Button { Text = "Connect", Location = new Point(144, 215) };
			Button btCancel = new Button { Text = "Cancel", Location = new Point(225, 215), DialogResult = DialogResult.Cancel };
			btConnect.Click += new EventHandler(btConnect_Click);
			Controls.AddRange(new Control[] { lbMessage, btConnect, btCancel });
			AcceptButton = btConnect;
			CancelButton = btCancel;
			Text = "Connect";
			ClientSize = new Size(315, 250);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
		}

		private void btConnect_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < keys.Length; i++)
			{
				// Only the password may be left empty.
				if (keys[i] != "Password" && fields[i].Text.Trim().Length == 0)
				{
					lbMessage.Text = captions[i] + " is required.";
					fields[i].Focus();
					return;
				}
				// Each check passes before its key is written, so an earlier field may already
				// hold its new value when a later field stops the loop.
				settings[keys[i]] = fields[i].Text.Trim();
			}
			connection.ConnectionString = settings.ConnectionString;
			try
			{
				connection.Open();
				DialogResult = DialogResult.OK;
			}
			catch (PgSqlException ex)
			{
				if (ConnectionError != null)
					ConnectionError(ex.Message);
				// Setting DialogResult closes the modal dialog. The caller sees Cancel, and any
				// ConnectionError subscriber has already received the server's message.
				DialogResult = DialogResult.Cancel;
			}
		}
	}
}
