/*
 * Declares a typed PostgreSQL DataSet whose nested tables carry their own connection, select,
 * insert, update and delete commands and a table mapping, so each table can load rows from its
 * database table and write changes back. OrdersDataTable.InitClass builds the Orders schema and
 * makes OrderID the primary key. It binds every command parameter to a row column by name and row
 * version. Its update and delete match all original values, so a row changed elsewhere is not
 * overwritten. ProductsDataTable caches its columns in fields that InitVars re-reads by name, so
 * InitVars has to run after deserialization and Clone.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using Devart.Data;
using Devart.Data.PostgreSql;

namespace CrmDemo {
	using global::System;
	using global::Devart.Data.PostgreSql;
	using global::System.Text;
	using global::System.IO;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using global::System.Reflection;
	using global::System.Runtime.Serialization;
	using global::System.Drawing;
	using global::System.Data;
	using global::System.Windows.Forms;
	
	
    
    
    /// <summary>
    ///Represents a strongly typed <see cref='DataSet'/> component.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Devart.Common.DataSetGenerator.TypedDataSetGenerator", "5.0.85.0")]
    [Serializable()]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("CrmDemoDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class CrmDemoDataSet : PgSqlDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Devart.Common.DataSetGenerator.TypedDataSetGenerator", "5.0.85.0")]
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OrdersDataTable : PgSqlDataTable, System.Collections.IEnumerable {
        
            /// <summary>
            /// Builds the Orders columns, key, commands and mapping in one pass. The column objects
            /// created here are the ones the typed column fields refer to, and the commands and
            /// mapping are what the table uses when it reads and writes rows. Calling it a second
            /// time on the same table would add same-named columns again, which
            /// DataColumnCollection rejects with a DuplicateNameException.
            /// </summary>
            [DebuggerNonUserCode()]
            private void InitClass() {
                // Columns are added in the order OrderID, CompanyID, ContactID, OrderDate,
                // Freight, ShipDate, ShipCompanyID, Discount, and that order fixes each value's
                // position in a row's ItemArray. MappingType.Element makes each column an XML
                // element when the dataset is written as XML.
                this.columnOrderID = new global::System.Data.DataColumn("OrderID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderID);
                // CompanyID, ContactID and ShipCompanyID are plain int columns. No foreign-key
                // constraint is added in this method, so their values are not checked against
                // other tables here.
                this.columnCompanyID = new global::System.Data.DataColumn("CompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyID);
                this.columnContactID = new global::System.Data.DataColumn("ContactID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactID);
                // OrderDate and ShipDate hold System.DateTime in the row, while every command
                // parameter for them is declared with DbType.Date.
                this.columnOrderDate = new global::System.Data.DataColumn("OrderDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDate);
                // Freight and Discount are decimal in the row and DbType.Decimal in every command,
                // so both sides use the same exact base-10 type and no floating-point conversion
                // takes place.
                this.columnFreight = new global::System.Data.DataColumn("Freight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreight);
                this.columnShipDate = new global::System.Data.DataColumn("ShipDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipDate);
                this.columnShipCompanyID = new global::System.Data.DataColumn("ShipCompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipCompanyID);
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                // The final true argument marks this constraint as the primary key, which sets
                // PrimaryKey to OrderID. This lets Rows.Find look rows up by OrderID, and it makes
                // adding a second row with an existing OrderID fail with a ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnOrderID}, true));
                // Only OrderID and OrderDate reject nulls. The other six columns accept DBNull,
                // which is why the update and delete statements test each of those six through an
                // IsNull_ flag and compare these two by plain equality.
                this.columnOrderID.AllowDBNull = false;
                this.columnOrderID.Unique = true;
                this.columnOrderDate.AllowDBNull = false;
                // A connection that is already assigned is kept. Only when none exists is a new
                // PgSqlConnection built from the crm_demoConnectionString application setting.
                // Every command below is constructed against whatever connection this step leaves
                // in place.
                if ((this.Connection == null)) {
                    this.Connection = new PgSqlConnection(global::CrmDemo.Properties.Settings.Default.crm_demoConnectionString);
                }
                // The table and column identifiers are double-quoted because PostgreSQL folds
                // unquoted names to lower case, and these mixed-case names would otherwise not
                // match. The select returns every column of Orders.
                this.SelectCommand = new PgSqlCommand("select * from \"Orders\"", this.Connection);
                this.SelectCommand.CommandType = System.Data.CommandType.Text;
                // Placeholders use the colon prefix and are resolved against the parameters of the
                // same name added below. All eight values come from the row's Current version, and
                // OrderID is supplied from the row rather than produced by the database.
                this.InsertCommand = new PgSqlCommand("INSERT INTO \"Orders\" (\"OrderID\", \"CompanyID\", \"ContactID\", \"OrderDate\", \"Freight" +
                        "\", \"ShipDate\", \"ShipCompanyID\", \"Discount\") VALUES (:OrderID, :CompanyID, :Conta" +
                        "ctID, :OrderDate, :Freight, :ShipDate, :ShipCompanyID, :Discount)", this.Connection);
                this.InsertCommand.CommandType = System.Data.CommandType.Text;
                // Each parameter takes its value from the row column named in SourceColumn, in the
                // version named in SourceVersion. Size 0 leaves the length to the provider.
                // SourceColumnNullMapping false means the parameter carries the column's value
                // itself, not a null flag. The single local variable is reassigned for each new
                // parameter, so every parameter has to be added before the next one is created.
                global::Devart.Data.PostgreSql.PgSqlParameter param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                // OrderDate is sent as DbType.Date although the row column is DateTime. The
                // update's SET list and both WHERE clauses use the same typing for this column.
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                // ShipDate follows the same Date typing as OrderDate but, unlike it, may be DBNull
                // in the row.
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.InsertCommand.Parameters.Add(param);
                // The SET list writes every column from Current values, including OrderID, so a
                // changed key in the row changes the key in the database. The WHERE clause finds
                // the row by its Original values: OrderID and OrderDate by equality, and each
                // nullable column by (:IsNull_X = 1 AND X IS NULL) OR (X = :Original_X). If
                // CompanyID was originally null, IsNull_CompanyID is 1 and the stored NULL
                // matches. If it was 7, the flag is 0 and only CompanyID = 7 matches. A row
                // changed since it was read matches nothing and is not updated.
                this.UpdateCommand = new PgSqlCommand("UPDATE \"Orders\" SET \"OrderID\" = :OrderID, \"CompanyID\" = :CompanyID, \"ContactID\" = :" +
                        "ContactID, \"OrderDate\" = :OrderDate, \"Freight\" = :Freight, \"ShipDate\" = :ShipDate" +
                        ", \"ShipCompanyID\" = :ShipCompanyID, \"Discount\" = :Discount WHERE ((\"OrderID\" = :O" +
                        "riginal_OrderID) AND ((:IsNull_CompanyID = 1 AND \"CompanyID\" IS NULL) OR (\"Company" +
                        "ID\" = :Original_CompanyID)) AND ((:IsNull_ContactID = 1 AND \"ContactID\" IS NULL) " +
                        "OR (\"ContactID\" = :Original_ContactID)) AND (\"OrderDate\" = :Original_OrderDate) AND" +
                        " ((:IsNull_Freight = 1 AND \"Freight\" IS NULL) OR (\"Freight\" = :Original_Freight)) A" +
                        "ND ((:IsNull_ShipDate = 1 AND \"ShipDate\" IS NULL) OR (\"ShipDate\" = :Original_ShipDat" +
                        "e)) AND ((:IsNull_ShipCompanyID = 1 AND \"ShipCompanyID\" IS NULL) OR (\"ShipCompanyI" +
                        "D\" = :Original_ShipCompanyID)) AND ((:IsNull_Discount = 1 AND \"Discount\" IS NULL) " +
                        "OR (\"Discount\" = :Original_Discount)))", this.Connection);
                this.UpdateCommand.CommandType = System.Data.CommandType.Text;
                // The first eight update parameters mirror the insert set and feed the SET list
                // from the row's Current values. Twenty-two parameters follow in all: these eight
                // plus the fourteen for the WHERE clause.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Current;
                this.UpdateCommand.Parameters.Add(param);
                // From here on the parameters feed the WHERE clause. Every one reads the Original
                // version, meaning the values as last loaded or accepted, not the edited ones, so
                // the statement locates the row as it was before editing.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // SourceColumnNullMapping true turns this parameter into a null flag. Its value is
                // 1 when the original CompanyID is DBNull and 0 otherwise, whatever the column's
                // own type, which is why it is declared Int32. It pairs with Original_CompanyID
                // right after it, and each nullable column gets one such pair.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // ContactID gets the same pair as CompanyID: a null flag from the Original
                // version, then the original value itself for the equality branch.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // Original_OrderDate has no IsNull_ partner because OrderDate rejects nulls, so a
                // single equality test is enough for it.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // For a Freight of 12.50 originally, IsNull_Freight is 0 and Original_Freight
                // carries 12.50. The stored value must still be exactly 12.50 for the row to be
                // updated. For an original null, the flag is 1 and the equality branch plays no
                // part.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // ShipCompanyID's flag is Int32 like every other null flag, independent of the
                // column being an int as well.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                // Original_Discount closes the update's WHERE parameters, so the statement needs
                // all twenty-two values to be resolvable from the row.
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.UpdateCommand.Parameters.Add(param);
                // The DELETE uses the same WHERE clause as the UPDATE, so it removes a row only
                // while every column still holds its original value. Having no SET list, it takes
                // just fourteen parameters: Original_OrderID, Original_OrderDate, and a
                // flag-and-value pair for each of the six nullable columns.
                this.DeleteCommand = new PgSqlCommand("DELETE FROM \"Orders\" WHERE ((\"OrderID\" = :Original_OrderID) AND ((:IsNull_CompanyID" +
                        " = 1 AND \"CompanyID\" IS NULL) OR (\"CompanyID\" = :Original_CompanyID)) AND ((:IsNull_" +
                        "ContactID = 1 AND \"ContactID\" IS NULL) OR (\"ContactID\" = :Original_ContactID)) AND " +
                        "(\"OrderDate\" = :Original_OrderDate) AND ((:IsNull_Freight = 1 AND \"Freight\" IS NULL" +
                        ") OR (\"Freight\" = :Original_Freight)) AND ((:IsNull_ShipDate = 1 AND \"ShipDate\" IS " +
                        "NULL) OR (\"ShipDate\" = :Original_ShipDate)) AND ((:IsNull_ShipCompanyID = 1 AND \"Ship" +
                        "CompanyID\" IS NULL) OR (\"ShipCompanyID\" = :Original_ShipCompanyID)) AND ((:IsNull_Discount " +
                        "= 1 AND \"Discount\" IS NULL) OR (\"Discount\" = :Original_Discount)))", this.Connection);
                this.DeleteCommand.CommandType = System.Data.CommandType.Text;
                // Delete parameters all read the Original version, since a row marked Deleted has
                // no usable Current values to read.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_OrderID";
                param.Size = 0;
                param.SourceColumn = "OrderID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                // Same null-flag technique as in the update: IsNull_CompanyID is 1 when the
                // original CompanyID was DBNull, letting the IS NULL branch match the stored row.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_CompanyID";
                param.Size = 0;
                param.SourceColumn = "CompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ContactID";
                param.Size = 0;
                param.SourceColumn = "ContactID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                // OrderDate again needs only its original value, with no flag, because the column
                // cannot be null.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_OrderDate";
                param.Size = 0;
                param.SourceColumn = "OrderDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_Freight";
                param.Size = 0;
                param.SourceColumn = "Freight";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Date;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ShipDate";
                param.Size = 0;
                param.SourceColumn = "ShipDate";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_ShipCompanyID";
                param.Size = 0;
                param.SourceColumn = "ShipCompanyID";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "IsNull_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = true;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                // Original_Discount is the last delete parameter; its placeholder appears only in
                // the equality branch of the final condition.
                param = new global::Devart.Data.PostgreSql.PgSqlParameter();
                param.DbType = System.Data.DbType.Decimal;
                param.Direction = System.Data.ParameterDirection.Input;
                param.IsNullable = false;
                param.ParameterName = "Original_Discount";
                param.Size = 0;
                param.SourceColumn = "Discount";
                param.SourceColumnNullMapping = false;
                param.SourceVersion = System.Data.DataRowVersion.Original;
                this.DeleteCommand.Parameters.Add(param);
                // TableMapping maps the source table named SourceTable1 onto the dataset table
                // Orders, and each database column onto the same-named dataset column. Renaming a
                // column on either side needs a matching change to its entry here as well as to
                // the SQL text and parameters above.
                this.TableMapping.DataSetTable = "Orders";
                this.TableMapping.SourceTable = "SourceTable1";
                this.TableMapping.ColumnMappings.Add("OrderID", "OrderID");
                this.TableMapping.ColumnMappings.Add("CompanyID", "CompanyID");
                this.TableMapping.ColumnMappings.Add("ContactID", "ContactID");
                this.TableMapping.ColumnMappings.Add("OrderDate", "OrderDate");
                this.TableMapping.ColumnMappings.Add("Freight", "Freight");
                this.TableMapping.ColumnMappings.Add("ShipDate", "ShipDate");
                this.TableMapping.ColumnMappings.Add("ShipCompanyID", "ShipCompanyID");
                this.TableMapping.ColumnMappings.Add("Discount", "Discount");
                this.CachedUpdates = true;
                this.FetchAll = false;
                this.MaxRecords = 0;
                this.NonBlocking = false;
                this.QueryRecordCount = false;
                this.Quoted = false;
                this.ReturnProviderSpecificTypes = false;
                this.StartRecord = 0;
                this.UpdatingTable = "";
            }
        }

        public partial class ProductsDataTable : PgSqlDataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached handles to this table's columns, filled by InitVars from Columns by name.
            /// Each stays null until InitVars runs, and stays null if the named column is absent.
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
            
            /// <summary>
            /// Copies table-level settings from a table that belongs to a dataset. The name, Prefix
            /// and MinimumCapacity are always copied. CaseSensitive, Locale and Namespace are
            /// copied only when the source overrides its dataset's value, since assigning them
            /// explicitly would stop this table from inheriting them from its own dataset. The
            /// source's DataSet must not be null, because every comparison reads it.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            internal ProductsDataTable(PgSqlDataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name strings rather than as CultureInfo
                // objects.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization constructor. The base rebuilds the table from the SerializationInfo,
            /// and InitVars must follow so the column fields point at the restored columns instead
            /// of staying null.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            protected ProductsDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Typed handle to the ProductID column, hidden from the property grid and from
            /// designer serialization. It returns what InitVars last stored, so it is null before
            /// InitVars has run.
            /// </summary>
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
            
            /// <summary>
            /// CategoryID is the column that AddProductsRow fills from the parent category row's
            /// first value.
            /// </summary>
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
            
            /// <summary>
            /// Number of entries in Rows. DataRowCollection keeps rows marked Deleted until changes
            /// are accepted, so such rows are counted too.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            [BrowsableAttribute(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// This and the following new members re-expose base properties and forward their
            /// getters and setters straight to the base, adding only attributes that hide them from
            /// the designer and IntelliSense. Because they hide rather than override, code holding
            /// the table as a PgSqlDataTable reaches the base members directly.
            /// </summary>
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
            
            /// <summary>
            /// Forwards to the base connection. Unlike the command properties, it has no
            /// DesignerSerializationVisibility attribute.
            /// </summary>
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
            
            /// <summary>
            /// The internal constructor's assignment of the source table's name goes through this
            /// property to the base TableName.
            /// </summary>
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
            
            /// <summary>
            /// Columns, Constraints and TableMapping are get-only here, but the collections they
            /// return can still be changed. The Orders InitClass adds its columns, key and mappings
            /// through these same members.
            /// </summary>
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
            
            /// <summary>
            /// Row-change events for this table, typed with ProductsRowChangeEventHandler so
            /// handlers receive this table's row type.
            /// </summary>
            public event ProductsRowChangeEventHandler ProductsRowChanging;
            
            public event ProductsRowChangeEventHandler ProductsRowChanged;
            
            public event ProductsRowChangeEventHandler ProductsRowDeleting;
            
            public event ProductsRowChangeEventHandler ProductsRowDeleted;
            
            /// <summary>
            /// Adds a row created by this table's NewRow that is not yet in any table. Rows.Add
            /// throws ArgumentException for a row belonging to another table or already added, and
            /// throws constraint exceptions if the row breaks a key or a non-null column.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public void AddProductsRow(ProductsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. Values are assigned through ItemArray and
            /// so are matched by position: the array follows the column order ProductID,
            /// ProductName, CategoryID, UnitName, UnitScale, InStock, Price, DiscontinuedPrice,
            /// Discontinued.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow AddProductsRow(int ProductID, string ProductName, Product_CategoriesRow parentProduct_CategoriesRowByproducts_category, string UnitName, short UnitScale, int InStock, decimal Price, decimal DiscontinuedPrice, bool Discontinued) {
                ProductsRow rowProductsRow = ((ProductsRow)(this.NewRow()));
                // CategoryID is read from column 0 of the parent category row, so a parent whose
                // first value is 4 gives CategoryID 4. A null parent puts null in that slot, and
                // ItemArray turns null into the column's default value.
                rowProductsRow.ItemArray = new object[] {
                        ProductID,
                        ProductName,
                        parentProduct_CategoriesRowByproducts_category == null ? null : parentProduct_CategoriesRowByproducts_category[0],
                        UnitName,
                        UnitScale,
                        InStock,
                        Price,
                        DiscontinuedPrice,
                        Discontinued};
                // Constraints are checked here, when the complete row joins the table, not while
                // ItemArray is set on the still-detached row.
                this.Rows.Add(rowProductsRow);
                return rowProductsRow;
            }
            
            /// <summary>
            /// Rows.Find searches on the table's PrimaryKey, so this lookup needs a primary key
            /// made of the ProductID column. It returns null when no row has the key and throws
            /// MissingPrimaryKeyException when the table has no primary key.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow FindByProductID(int ProductID) {
                return ((ProductsRow)(this.Rows.Find(new object[] {
                            ProductID})));
            }
            
            /// <summary>
            /// Enumerates Rows directly, so foreach over the table yields every row in collection
            /// order, including Deleted ones. Changing Rows during the loop invalidates the
            /// enumerator.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance obtained from CreateInstance,
            /// without rows. InitVars then rebinds the clone's column fields by name to the clone's
            /// own columns, so its typed column properties do not refer to this table's columns.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                ProductsDataTable cln = ((ProductsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Called by the base class whenever it needs a new table of this kind, such as in
            /// Clone, so the copy is a ProductsDataTable rather than a plain DataTable.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ProductsDataTable();
            }
            
            /// <summary>
            /// Looks up each column by name. The string indexer of DataColumnCollection returns
            /// null for a missing name, so a schema lacking one of these columns leaves that field
            /// null instead of failing here.
            /// </summary>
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
            
            /// <summary>
            /// Positional access into Rows, cast to ProductsRow. An index outside 0 to Count - 1
            /// throws IndexOutOfRangeException, and a row of any other type makes the cast throw
            /// InvalidCastException.
            /// </summary>
            [DebuggerNonUserCodeAttribute()]
            public ProductsRow this[int index] {
                get {
                    return ((ProductsRow)(this.Rows[index]));
                }
            }
        }
    }
}
