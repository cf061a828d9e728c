/*
 * Integration tests that fetch the running page over HTTP and query the database through
 * DataObject. They check that each rendered section lists the customers with an empty error label,
 * that a reader can be opened by connection-string name, and that casting a non-SQL reader fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;

using Xunit;

namespace DataAccessEntLib
{
    // These need the running site and SQL Server stand-in: ./start first.
    public class SiteTests
    {
        [Fact]
        public void EverySectionOfThePageShowsTheCustomers()
        {
            string page = new WebClient().DownloadString("http://127.0.0.1:8080/Default.aspx");
            // Splitting on "<h2>" yields the text before the first heading plus one piece per
            // heading, so six pieces means five sections.
            string[] sections = page.Split(new[] { "<h2>" }, StringSplitOptions.None);
            Assert.Equal(6, sections.Length);
            foreach (string section in sections.Skip(1))
            {
                foreach (string company in new[] { "Blue Heron Books", "Cedar Lane Traders", "Quill and Ink" })
                {
                    Assert.Contains("<td>" + company + "</td>", section);
                }
                // Each section must render its error label with no text, meaning its query raised
                // no error.
                Assert.Matches("<span id=\"lblError\\d\"></span>", section);
            }
            foreach (string column in new[] { "CustomerID", "CompanyName", "ContactName", "City", "Country" })
            {
                Assert.Contains("<td>" + column + "</td>", sections[1]);
            }
            // Only the first section is checked for showing exactly these columns.
            Assert.DoesNotContain("Phone", sections[1]);
        }

        [Fact]
        public void GetSqlDataReader_V3ResolvesTheConnectionStringByName()
        {
            using (SqlDataReader reader = DataObject.GetSqlDataReader_V3("AppData", "select * from Customers order by CustomerID"))
            {
                Assert.True(reader.Read());
                // Sorting by CustomerID makes BLUEH the first row read.
                Assert.Equal("BLUEH", reader["CustomerID"]);
                Assert.Equal("Blue Heron Books", reader["CompanyName"]);
            }
        }

        [Fact]
        public void CastsToSqlDataReaderThrowForAnotherReader()
        {
            // A DataTableReader implements IDataReader but is not a SqlDataReader, so both cast
            // paths must throw.
            using (IDataReader reader = new DataTable().CreateDataReader())
            {
                Assert.Throws<InvalidCastException>(() => DataObject.CastToSqlDataReader(reader));
                Assert.Throws<InvalidCastException>(() => reader.ToSqlDataReader());
            }
        }
    }
}
