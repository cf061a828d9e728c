/*
 * Fills the page on its first request with the rows of the Customers table, rendered five ways: a
 * hand-built table and four grid views. Each way opens its own reader through DataObject, because
 * a reader is read forward only once and is closed at the end of its using block. Each block has
 * its own try/catch that writes the error message to its own label, so one failure leaves the
 * other blocks running.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Data.SqlClient;

namespace DataAccessEntLib
{
    public partial class Default : System.Web.UI.Page
    {   
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the initial request, so postbacks run no queries.
            if (!Page.IsPostBack)
            {

                // The AppData connection string must be configured, and this lookup sits outside
                // every try block, so a failure here is shown in no label.
                String connectionString = ConfigurationManager.ConnectionStrings["AppData"].ToString();


                try
                {  //IDataReader
                    using (IDataReader reader = DataObject.GetIDataReader(connectionString, "select * from Customers"))
                    {
                        bool isHeaderWritten = false;
                        // Only the first five columns are rendered, so the result needs at least
                        // five columns. With fewer, GetName or the indexer throws, and the catch
                        // shows the message in lblError0.
                        int iCols = 5;
                        while (reader.Read())
                        {
                            // The header is built from the column names when the first row is
                            // read, so an empty result adds no rows at all.
                            if (!isHeaderWritten)
                            {
                                TableRow headerRow = new TableRow();
                                for (int iLoop = 0; iLoop < iCols; iLoop++)
                                {
                                    TableCell cell = new TableCell();
                                    cell.Controls.Add(new LiteralControl(reader.GetName(iLoop)));
                                    headerRow.Cells.Add(cell);
                                }
                                tblResults.Rows.Add(headerRow);
                                isHeaderWritten = true;
                            }
                            TableRow row = new TableRow();
                            for (int iLoop = 0; iLoop < iCols; iLoop++)
                            {
                                TableCell cell = new TableCell();
                                // ToString turns a DBNull value into an empty string.
                                cell.Controls.Add(new LiteralControl(reader[iLoop].ToString()));
                                row.Cells.Add(cell);
                            }
                            tblResults.Rows.Add(row);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lblError0.Text = ex.Message;
                }

                // GridView
                try
                {
                    using (IDataReader reader = DataObject.GetIDataReader(connectionString, "select * from Customers"))
                    {  
                        GridView1.DataSource = reader;
                        // DataBind must run inside the using block, while the reader is still
                        // open.
                        GridView1.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    lblError1.Text = ex.Message;
                }
                //SqlDataReader 
                try
                {
                    using (SqlDataReader reader = DataObject.GetSqlDataReader(connectionString, "select * from Customers"))
                    {
                        GridView2.DataSource = reader;
                        GridView2.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    lblError2.Text = ex.Message;
                }

                //IDataReader => SqlDataReader 
                try
                {
                    using (IDataReader reader = DataObject.GetIDataReader(connectionString, "select * from Customers"))
                    {
                        // This works only if the reader is a SqlDataReader; otherwise the cast
                        // throws and the message goes to lblError3.
                        GridView3.DataSource = DataObject.CastToSqlDataReader(reader);
                        GridView3.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    lblError3.Text = ex.Message;
                }

                //IDataReader => SqlDataReader <<Extension>>
                try
                {
                    using (IDataReader reader = DataObject.GetIDataReader(connectionString, "select * from Customers"))
                    {
                        // Performs the same cast as above, called through the extension method.
                        GridView4.DataSource = reader.ToSqlDataReader();
                        GridView4.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    lblError4.Text = ex.Message;
                }
            }
        }
    }
}
