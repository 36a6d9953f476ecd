using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CrmDemo
{
	/// <summary>
	/// A page with a grid in which the user edits the rows of its table, buttons that add and delete a
	/// row, and lists beside them that narrow the rows.
	/// </summary>
	public class BaseListControl : BaseControl
	{
		private readonly Dictionary<ComboBox, string> filterColumns = new Dictionary<ComboBox, string>();
		private readonly Dictionary<ComboBox, object> filterValues = new Dictionary<ComboBox, object>();
		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, EditMode = DataGridViewEditMode.EditOnF2 };
		private readonly FlowLayoutPanel pnTools = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };

		public BaseListControl(string tableName)
			: base(tableName)
		{
			// New rows come from the Add button: Mono's grid loses the list's Reset while its own new row
			// is pending. Editing starts with F2 or a double click, as Mono's grid would take Alt+key for
			// a keystroke.
			grid.DataSource = dataLink;
			// A row the server refuses is told to the user and its edit undone, so that Mono's grid does
			// not carry the edit to another row.
			grid.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e)
			{
				grid.CancelEdit();
				dataLink.CancelEdit();
				MessageBox.Show(e.Exception.Message, MainForm.SampleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			Controls.Add(grid);
			Controls.Add(pnTools);
			Button btAdd = new Button { Text = "Add" };
			Button btDelete = new Button { Text = "Delete" };
			btAdd.Click += delegate { dataLink.AddNew(); dataLink.MoveLast(); grid.Focus(); };
			btDelete.Click += delegate { if (dataLink.Current != null) dataLink.RemoveCurrent(); };
			pnTools.Controls.AddRange(new Control[] { btAdd, btDelete });
			// Mono's grid shows a committed new row twice; the list is read afresh once the grid is done.
			dataLink.ListChanged += delegate (object sender, ListChangedEventArgs e)
			{
				if (e.ListChangedType == ListChangedType.ItemAdded && !((DataRowView)dataLink[e.NewIndex]).IsNew)
					BeginInvoke((MethodInvoker)delegate { dataLink.ResetBindings(false); });
			};
		}

		/// <summary>
		/// The page's grid and buttons are usable only while connected.
		/// </summary>
		public void ControlsEnabled(bool enabled)
		{
			foreach (Control control in Controls)
				control.Enabled = enabled;
		}

		/// <summary>
		/// Adds a list whose choice keeps only the rows whose column holds the chosen row's key.
		/// </summary>
		protected ComboBox AddFilter(string caption, string column)
		{
			ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
			list.SelectionChangeCommitted += delegate
			{
				filterValues[list] = ((DataRowView)list.SelectedItem)[column];
				ApplyFilters();
				// Mono's list would take the letter of an Alt+key shortcut as a choice.
				grid.Focus();
			};
			pnTools.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left });
			pnTools.Controls.Add(list);
			filterColumns.Add(list, column);
			return list;
		}

		/// <summary>
		/// The list offers the table's rows and follows their changes. It is not bound to the table:
		/// Mono's bound list cannot show that nothing is chosen.
		/// </summary>
		protected void BindFilter(ComboBox list, DataTable table, string displayMember)
		{
			list.DisplayMember = displayMember;
			ListChangedEventHandler fill = delegate
			{
				list.Items.Clear();
				foreach (DataRowView row in table.DefaultView)
				{
					list.Items.Add(row);
					if (filterValues.ContainsKey(list) && row[filterColumns[list]].Equals(filterValues[list]))
						list.SelectedItem = row;
				}
			};
			table.DefaultView.ListChanged += fill;
			list.Disposed += delegate { table.DefaultView.ListChanged -= fill; };
			fill(null, null);
		}

		protected void FilterClear(ComboBox list)
		{
			list.SelectedIndex = -1;
			filterValues.Remove(list);
			ApplyFilters();
		}

		private void ApplyFilters()
		{
			List<string> conditions = new List<string>();
			foreach (KeyValuePair<ComboBox, object> filter in filterValues)
				conditions.Add(filterColumns[filter.Key] + " = " + filter.Value);
			dataLink.Filter = string.Join(" AND ", conditions);
		}
	}
}
