using System.Data;
using System.Windows.Forms;

namespace CrmDemo
{
	/// <summary>
	/// The orders, narrowed by company and by contact, and below them the lines of the selected order.
	/// </summary>
	public class OrderListControl : BaseListControl
	{
		private readonly ComboBox cbCompany;
		private readonly ComboBox cbContact;
		private readonly DataGridView gridDetails = new DataGridView { Dock = DockStyle.Bottom, Height = 120, ReadOnly = true, AllowUserToAddRows = false };

		public OrderListControl()
			: base("Orders")
		{
			Controls.Add(gridDetails);
			cbCompany = AddFilter("Company", "CompanyID");
			cbContact = AddFilter("Contact", "ContactID");
		}

		protected override void Bind(CrmDemoDataSet dataSet)
		{
			base.Bind(dataSet);
			dataLink.CurrentChanged += delegate { ShowDetails(); };
			ShowDetails();
			BindFilter(cbCompany, dataSet.Company, "CompanyName");
			BindFilter(cbContact, dataSet.Person_Contact, "LastName");
		}

		/// <summary>
		/// The lines of the selected order.
		/// </summary>
		private void ShowDetails()
		{
			DataRowView order = dataLink.Current as DataRowView;
			gridDetails.DataSource = order == null ? null : order.CreateChildView("orderdetails_order");
		}

		/// <summary>
		/// Clears the "Company" or the "Contact" filter.
		/// </summary>
		public void FilterClear(string filter)
		{
			FilterClear(filter == "Company" ? cbCompany : cbContact);
		}
	}
}
