/*
 * The editable grid page for the Person Contact table, without filter lists.
 */
namespace CrmDemo
{
	public class ContactListControl : BaseListControl
	{
		public ContactListControl()
			: base("Person Contact")
		{
		}
	}
}
