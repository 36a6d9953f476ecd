using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CrmDemo
{
	/// <summary>
	/// A page with a grid in which the user adds, edits and deletes the rows of its table, and lists above
	/// it that narrow the rows.
	/// </summary>
	public class BaseListControl : BaseControl
	{
		private readonly Dictionary<ComboBox, string> filterColumns = new Dictionary<ComboBox, string>();
		private FlowLayoutPanel pnFilters;

		public BaseListControl(string tableName)
			: base(tableName)
		{
			Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = dataLink });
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
		/// Adds a list whose choice keeps only the rows whose column holds the chosen key.
		/// </summary>
		protected ComboBox AddFilter(string caption, string column)
		{
			if (pnFilters == null)
			{
				pnFilters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
				Controls.Add(pnFilters);
			}
			ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
			list.SelectionChangeCommitted += delegate { ApplyFilters(); };
			pnFilters.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left });
			pnFilters.Controls.Add(list);
			filterColumns.Add(list, column);
			return list;
		}

		protected static void BindFilter(ComboBox list, DataTable table, string displayMember)
		{
			list.DataSource = new BindingSource(table, null);
			list.DisplayMember = displayMember;
			list.ValueMember = table.PrimaryKey[0].ColumnName;
		}

		protected void FilterClear(ComboBox list)
		{
			list.SelectedIndex = -1;
			ApplyFilters();
		}

		private void ApplyFilters()
		{
			List<string> conditions = new List<string>();
			foreach (KeyValuePair<ComboBox, string> filter in filterColumns)
				if (filter.Key.SelectedIndex >= 0)
					conditions.Add(filter.Value + " = " + filter.Key.SelectedValue);
			dataLink.Filter = string.Join(" AND ", conditions);
		}
	}
}
