/*
 * The editable grid page for the Company table, without filter lists.
 */
namespace CrmDemo
{
	public class CompanyListControl : BaseListControl
	{
		public CompanyListControl()
			: base("Company")
		{
		}
	}
}
