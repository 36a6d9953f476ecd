/*
 * Narrows the Products grid with a category list, filled from Product_Categories once the page is
 * bound. FilterClear empties that choice, and every product shows again.
 */
using System.Windows.Forms;

namespace CrmDemo
{
	/// <summary>
	/// The products, narrowed by category.
	/// </summary>
	public class ProductListControl : BaseListControl
	{
		private readonly ComboBox cbCategory;

		public ProductListControl()
			: base("Products")
		{
			cbCategory = AddFilter("Category", "CategoryID");
		}

		protected override void Bind(CrmDemoDataSet dataSet)
		{
			base.Bind(dataSet);
			BindFilter(cbCategory, dataSet.Product_Categories, "CategoryName");
		}

		public void FilterClear()
		{
			FilterClear(cbCategory);
		}
	}
}
