namespace CrmDemo {
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using Devart.Data.PostgreSql;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CrmDemoDataSet : PgSqlDataSet {

        public partial class ProductsDataTable : PgSqlDataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields start null and are set only by InitVars, so the typed column getters
            /// return null until that runs against a table whose columns carry these exact names.
            /// </summary>
            private DataColumn columnProductID;
            
            private DataColumn columnProductName;
            
            private DataColumn columnCategoryID;
            
            private DataColumn columnUnitName;
            
            private DataColumn columnUnitScale;
            
            private DataColumn columnInStock;
            
            private DataColumn columnPrice;
            
            private DataColumn columnDiscontinuedPrice;
            
            private DataColumn columnDiscontinued;
            
            [DebuggerNonUserCodeAttribute()]
            internal ProductsDataTable(PgSqlDataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only when they differ from the
                // owning data set, so a table that matches its data set keeps following later
                // changes made to the data set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, so two different CultureInfo
                // instances that share a name count as equal and leave this table's locale alone.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied every time, without any comparison against
                // the data set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [DebuggerNonUserCodeAttribute()]
            protected ProductsDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                // Deserialization restores the columns through the base constructor, but the typed
                // column fields must be bound again afterwards or they stay null.
                this.InitVars();
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn CategoryIDColumn {
                get {
                    return this.columnCategoryID;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn UnitNameColumn {
                get {
                    return this.columnUnitName;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn UnitScaleColumn {
                get {
                    return this.columnUnitScale;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn InStockColumn {
                get {
                    return this.columnInStock;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn DiscontinuedPriceColumn {
                get {
                    return this.columnDiscontinuedPrice;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public DataColumn DiscontinuedColumn {
                get {
                    return this.columnDiscontinued;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    // Count includes rows marked Deleted but not yet accepted, because they stay
                    // in Rows until AcceptChanges.
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new PgSqlCommand SelectCommand {
                get {
                    return base.SelectCommand;
                }
                set {
                    base.SelectCommand = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new PgSqlCommand InsertCommand {
                get {
                    return base.InsertCommand;
                }
                set {
                    base.InsertCommand = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new PgSqlCommand UpdateCommand {
                get {
                    return base.UpdateCommand;
                }
                set {
                    base.UpdateCommand = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new PgSqlCommand DeleteCommand {
                get {
                    return base.DeleteCommand;
                }
                set {
                    base.DeleteCommand = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            public new PgSqlConnection Connection {
                get {
                    return base.Connection;
                }
                set {
                    base.Connection = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new object Owner {
                get {
                    return base.Owner;
                }
                set {
                    base.Owner = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new string TableName {
                get {
                    return base.TableName;
                }
                set {
                    base.TableName = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new string Name {
                get {
                    return base.Name;
                }
                set {
                    base.Name = value;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new DataColumnCollection Columns {
                get {
                    return base.Columns;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new ConstraintCollection Constraints {
                get {
                    return base.Constraints;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            [BrowsableAttribute(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new global::System.Data.Common.DataTableMapping TableMapping {
                get {
                    return base.TableMapping;
                }
            }
            
            public event ProductsRowChangeEventHandler ProductsRowChanging;
            
            public event ProductsRowChangeEventHandler ProductsRowChanged;
            
            public event ProductsRowChangeEventHandler ProductsRowDeleting;
            
            public event ProductsRowChangeEventHandler ProductsRowDeleted;
            
            [DebuggerNonUserCodeAttribute()]
            public void AddProductsRow(ProductsRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow AddProductsRow(int ProductID, string ProductName, Product_CategoriesRow parentProduct_CategoriesRowByproducts_category, string UnitName, short UnitScale, int InStock, decimal Price, decimal DiscontinuedPrice, bool Discontinued) {
                // NewRow yields a ProductsRow only if the row type this table creates is
                // ProductsRow; otherwise the cast throws InvalidCastException.
                ProductsRow rowProductsRow = ((ProductsRow)(this.NewRow()));
                // The values must follow column order: ProductID, ProductName, CategoryID,
                // UnitName, UnitScale, InStock, Price, DiscontinuedPrice, Discontinued. Reordering
                // the columns without changing this list puts values in the wrong columns.
                rowProductsRow.ItemArray = new object[] {
                        ProductID,
                        ProductName,
                        parentProduct_CategoriesRowByproducts_category[0],
                        UnitName,
                        UnitScale,
                        InStock,
                        Price,
                        DiscontinuedPrice,
                        Discontinued};
                // Adding the row can throw, for example ConstraintException on a duplicate key. In
                // that case the row is built but not added.
                this.Rows.Add(rowProductsRow);
                return rowProductsRow;
            }
            
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow FindByProductID(int ProductID) {
                // Rows.Find needs a primary key on the table and throws MissingPrimaryKeyException
                // without one. It returns null when no row has this ProductID, and the cast keeps
                // that null.
                return ((ProductsRow)(this.Rows.Find(new object[] {
                            ProductID})));
            }
            
            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // The base clone copies the schema only, so the column fields of the copy must be
                // bound to its own columns. Otherwise they stay null.
                ProductsDataTable cln = ((ProductsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                // Returning the typed table makes base Clone and Copy produce a ProductsDataTable,
                // which the cast in Clone relies on.
                return new ProductsDataTable();
            }
            
            [DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProductID = base.Columns["ProductID"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnUnitName = base.Columns["UnitName"];
                this.columnUnitScale = base.Columns["UnitScale"];
                this.columnInStock = base.Columns["InStock"];
                this.columnPrice = base.Columns["Price"];
                this.columnDiscontinuedPrice = base.Columns["DiscontinuedPrice"];
                this.columnDiscontinued = base.Columns["Discontinued"];
            }
            
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow this[int index] {
                get {
                    return ((ProductsRow)(this.Rows[index]));
                }
            }
        }
    }
}
