/*
 * Checks that the window's CrmDemoDataSet writes each added, changed or deleted row to the server
 * as soon as it happens, against a database whose test schema already holds the program's tables.
 */
using System;
using System.Data;
using CrmDemo;
using Devart.Data.PostgreSql;
using Xunit;

namespace Tests
{
  public class DataSetTests : WindowTest
  {
    private readonly CrmDemoDataSet data;

    public DataSetTests()
      : base(true)
    {
      data = form.crmDemoDataSet;
    }

    /// <summary>
    /// Each call opens its own connection in the test schema, so reads show only what has reached
    /// the server.
    /// </summary>
    private object Server(string sql)
    {
      return db.Scalar(sql, "test");
    }

    [Fact]
    public void RowsAddedChangedAndDeletedReachTheServerAtOnce()
    {
      DataRow order = data.Orders.NewRow();
      order["OrderID"] = 1;
      order["OrderDate"] = new DateTime(2026, 12, 1);
      order["Freight"] = 12.5m;
      data.Orders.Rows.Add(order);
      Assert.Equal(12.5m, Server("SELECT \"Freight\" FROM \"Orders\" WHERE \"OrderID\" = 1"));

      // The write happens inside Rows.Add, which leaves the row accepted rather than Added.
      Assert.Equal(DataRowState.Unchanged, order.RowState);

      order["Freight"] = 7m;
      Assert.Equal(7m, Server("SELECT \"Freight\" FROM \"Orders\" WHERE \"OrderID\" = 1"));

      order.Delete();
      // count(*) returns bigint, hence the long zero.
      Assert.Equal(0L, Server("SELECT count(*) FROM \"Orders\""));
      Assert.Empty(data.Orders.Rows);
    }

    [Fact]
    public void ARowWithNullColumnsIsUpdatedAndDeleted()
    {
      CrmDemoDataSet.Product_CategoriesRow category = (CrmDemoDataSet.Product_CategoriesRow)data.Product_Categories.Rows.Add(1, "Office", null);
      CrmDemoDataSet.ProductsRow product = data.Products.AddProductsRow(5, "Pen", category, null, 1, 10, 2m, 1m, false);
      // With Price now null, the update and the later delete must still find the row on the server
      // while some of its columns are null.
      product["Price"] = DBNull.Value;
      product["ProductName"] = "Ink pen";
      Assert.Equal("Ink pen", Server("SELECT \"ProductName\" FROM \"Products\" WHERE \"Price\" IS NULL AND \"UnitName\" IS NULL"));

      product.Delete();
      Assert.Equal(0L, Server("SELECT count(*) FROM \"Products\""));
    }

    [Fact]
    public void ARootCategoryAndAProductWithoutCategoryAreAdded()
    {
      data.Product_Categories.AddProduct_CategoriesRow(1, "Root", null);
      data.Products.AddProductsRow(5, "Pen", null, null, 1, 10, 2m, 1m, false);
      Assert.Equal(1L, Server("SELECT count(*) FROM \"Product Categories\" WHERE \"ParentCategory\" IS NULL"));
      Assert.Equal(1L, Server("SELECT count(*) FROM \"Products\" WHERE \"CategoryID\" IS NULL"));
    }

    [Fact]
    public void ARowChangedOnTheServerSinceItWasReadIsNotOverwritten()
    {
      Server("INSERT INTO \"Company\" (\"CompanyID\", \"CompanyName\") VALUES (3, 'Read')");
      // Reloading makes the data set hold the name Read, so the server change below is one it has
      // not seen.
      Crm.Call(form, "OpenTables");
      Server("UPDATE \"Company\" SET \"CompanyName\" = 'Changed elsewhere'");

      DataRow company = data.Company.Rows.Find(3);
      Assert.Throws<DBConcurrencyException>(() => company["CompanyName"] = "Mine");
      // The refused edit left the server row as the other change made it.
      Assert.Equal("Changed elsewhere", Server("SELECT \"CompanyName\" FROM \"Company\""));
    }

    [Fact]
    public void OpeningAMissingTableFailsWithSqlState42P01()
    {
      Server("DROP TABLE \"Order Details\"");
      PgSqlException error = Assert.Throws<PgSqlException>(() => data.Order_Details.Open());
      // 42P01 is PostgreSQL's SQLSTATE for an undefined table.
      Assert.Equal("42P01", error.ErrorCode);
    }
  }
}
