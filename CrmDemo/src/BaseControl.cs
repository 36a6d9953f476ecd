using System;
using System.Windows.Forms;

namespace CrmDemo
{
	/// <summary>
	/// A page of the main window: dataLink holds the rows it shows, from the window's DataSet table that
	/// the page names. The page binds when it is placed on the window.
	/// </summary>
	public class BaseControl : UserControl
	{
		internal BindingSource dataLink = new BindingSource();

		private readonly string tableName;

		public BaseControl(string tableName)
		{
			this.tableName = tableName;
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && dataLink.DataSource == null)
				Bind(((MainForm)FindForm()).crmDemoDataSet);
		}

		protected virtual void Bind(CrmDemoDataSet dataSet)
		{
			dataLink.DataSource = dataSet;
			dataLink.DataMember = tableName;
		}
	}
}
