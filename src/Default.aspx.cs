/*
 * Shows employee rows from a MySQL database in a grid and lets the user look up one name or rename
 * an employee, all through the static helpers of Website.Data.DataAccess. Each page load runs
 * BindData, which fills grdViewEmployee from the EmployeeDetails stored procedure. The lookup
 * button reads an id from txtEmpId and writes the matching name into lblEmpName. The update
 * handler writes txtEName into the row whose id is in txtEId and then refills the grid. User
 * values reach the SQL only as ?-prefixed MySqlParameter objects.
 */
using System;
using System.Data;
using System.Data.Common;
using Website.Data;
using MySql.Data.MySqlClient;
namespace TestWebApplication
{
    public partial class _Default : System.Web.UI.Page
    {


        /// <summary>
        /// Runs on every request, postbacks included, so the grid is already filled before any
        /// button handler below runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {


            BindData();
        }

        protected void BindData()
        {

            // Any failure in loading or binding is passed on, so the page shows an error.
            try
            {
                DataSet ds = new DataSet();
                // The helper's DataSet replaces the empty one, and a GridView bound to a DataSet
                // shows its first table, here the procedure's first result set.
                ds = Website.Data.DataAccess.ExecuteDataSet(CommandType.StoredProcedure, "EmployeeDetails");
                grdViewEmployee.DataSource = ds;
                grdViewEmployee.DataBind();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Fills the grid from a plain SQL text query; an exception here leaves the grid unchanged
        /// and the page carries on.
        /// </summary>
        protected void BindData1()
        {

            try
            {
                DataSet ds = new DataSet();

                ds = Website.Data.DataAccess.ExecuteDataSet(CommandType.Text, "Select * from employee");
                grdViewEmployee.DataSource = ds;
                grdViewEmployee.DataBind();
            }
            catch
            {

            }
        }
        protected void BindData2()
        {

            try
            {
                DataSet ds = new DataSet();
                MySqlParameter[] objParam = new MySqlParameter[1];
                objParam[0] = new MySqlParameter();
                objParam[0].ParameterName = "?EmpId";
                objParam[0].Value = 2;
                // The procedure gets a fixed id of 2 through ?EmpId, so the grid shows what it
                // returns for that id.
                ds = Website.Data.DataAccess.ExecuteDataSet(CommandType.StoredProcedure, "EmployeeDetails",objParam);
               
                grdViewEmployee.DataSource = ds;
                grdViewEmployee.DataBind();
            }
            catch
            {

            }
        }
        protected void BindData3()
        {

            try
            {
                DataSet ds = new DataSet();
                MySqlParameter[] objParam = new MySqlParameter[1];
                objParam[0] = new MySqlParameter();
                objParam[0].ParameterName = "?EmpId";
                objParam[0].Value = 2;
                // Inline SQL form of the same lookup; the ?EmpId marker is filled from the
                // parameter, not by joining strings.
                ds = Website.Data.DataAccess.ExecuteDataSet(CommandType.Text, "Select * from employee where Id =?EmpId", objParam);

                grdViewEmployee.DataSource = ds;
                grdViewEmployee.DataBind();
            }
            catch
            {

            }
        }

        protected void btnEmployee_Click(object sender, EventArgs e)
        {
            try
            {

                object objScalar;
                MySqlParameter[] objParam = new MySqlParameter[1];
                objParam[0] = new MySqlParameter();
                objParam[0].ParameterName = "?EmpId";
                // The text box string is sent as is, with no numeric check here.
                objParam[0].Value = txtEmpId.Text;
                // ExecuteScalar yields the first column of the first row found.
                objScalar = Website.Data.DataAccess.ExecuteScalar(CommandType.Text, "Select Emp_Name from employee where Id =?EmpId", objParam);
                // No row or a database null clears the label.
                lblEmpName.Text = Convert.ToString(objScalar);
                

            }
            catch
            {
                throw;
            }
        }

        protected void Update(object sender, EventArgs e)
        {
            try
            {
                // Both boxes must be non-empty or nothing is written; & evaluates both sides but
                // gives the same result as && for two bools.
                if (txtEName.Text!="" &txtEId.Text!="")
                {
                    string query = " UPDATE employee   SET Emp_Name = ?EmpName  WHERE Id =?EmpId";
                    MySqlParameter[] objParam = new MySqlParameter[2];
                    objParam[0] = new MySqlParameter();
                    objParam[0].ParameterName = "?EmpName";
                    objParam[0].Value = txtEName.Text;
                    objParam[1] = new MySqlParameter();
                   
                    objParam[1].ParameterName = "?EmpId";
                    objParam[1].Value = txtEId.Text;
                    Website.Data.DataAccess.ExecuteNonQuery(CommandType.Text, query, objParam);
                    // Page_Load bound the grid before this click handler ran, so without this call
                    // the grid would show the old name until the next request.
                    BindData();
                }
                

            }
            catch
            {
                throw;
            }
        }
    }
}
