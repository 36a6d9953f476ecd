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
		private readonly BindingSource detailsLink = new BindingSource();

		public OrderListControl()
			: base("Orders")
		{
			Controls.Add(new DataGridView { Dock = DockStyle.Bottom, Height = 120, DataSource = detailsLink });
			cbCompany = AddFilter("Company", "CompanyID");
			cbContact = AddFilter("Contact", "ContactID");
		}

		protected override void Bind(CrmDemoDataSet dataSet)
		{
			base.Bind(dataSet);
			detailsLink.DataSource = dataLink;
			detailsLink.DataMember = "orderdetails_order";
			BindFilter(cbCompany, dataSet.Company, "CompanyName");
			BindFilter(cbContact, dataSet.Person_Contact, "LastName");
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
