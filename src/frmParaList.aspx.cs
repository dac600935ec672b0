/*
 * Lets a user pick test parameters for one test type and hands the selection back to the window
 * that opened this page. On first load the grid is filled from a stored procedure filtered by the
 * TestType query value. On save, the checked rows are copied into a DataTable that is stored in
 * session under ParaDetails. Script then reloads the opener and closes this window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MasterForms_frmParaList : System.Web.UI.Page {
    protected GridView gdvItem;
    protected Button btnSavePara;
    protected Button btnCancel;
    protected HtmlForm form1;
    private AccessDB dbobj = new AccessDB();
    /// <summary>
    /// Read again from the query string on every request, including postbacks.
    /// </summary>
    private int testtypeid;
    protected void Page_Load(object sender, EventArgs e) {
        if (Session.Count == 0 || Session["UserId"] == null || Session["UserRole"] == null) {
            // The single-argument Redirect ends the response, so nothing below runs without a
            // logged-in session.
            Response.Redirect("~/frmLogin.aspx");
        }
        // A missing TestType converts to 0, and a non-numeric one throws.
        testtypeid = Convert.ToInt32(Request.QueryString["TestType"]);
        // Binding only on first load keeps postbacks from resetting the user's checkbox choices.
        if (!IsPostBack) {
            GetParaDetails(testtypeid);
        }
    }
    protected void GetParaDetails(int testtypeid) {
        DataSet ds = new DataSet();
        dbobj.dbManager.Open();
        dbobj.dbManager.CreateParameters(10);
        // Only @flag and @TestTypeID carry request values; the other inputs and the three outputs
        // are filled so that all ten declared parameters are present.
        dbobj.dbManager.AddParameters(0, "@flag", 6, "Input", 0);
        dbobj.dbManager.AddParameters(1, "@ParaID", 0, "Input", 0);
        dbobj.dbManager.AddParameters(2, "@ParaNm", "temp", "Input", 0);
        dbobj.dbManager.AddParameters(3, "@ParaNomenclature", "temp", "Input", 0);
        dbobj.dbManager.AddParameters(4, "@ParaDescription", "temp", "Input", 0);
        dbobj.dbManager.AddParameters(5, "@TestTypeID", testtypeid, "Input", 0);
        dbobj.dbManager.AddParameters(6, "@ParaDataType", "", "Input", 0);
        dbobj.dbManager.AddParameters(7, "@ResultId", "inoutparam", "Output", 150);
        dbobj.dbManager.AddParameters(8, "@OutParaID", "inoutparam", "Output", 150);
        dbobj.dbManager.AddParameters(9, "@OutParaTable", "inoutparam", "Output", 150);
        ds = dbobj.dbManager.ExecuteDataSet(CommandType.StoredProcedure, "sp_tbTestParaMaster");
        // With no rows the grid is left unbound and renders empty.
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
            gdvItem.DataSource = ds;
            gdvItem.DataBind();
        }
    }
    protected void btnSavePara_Click(object sender, EventArgs e) {
        CheckBox chkBsel;
        int TestParaId = 0;
        string TestParaDetail = string.Empty;
        string DataType = string.Empty;
      
        DataTable dsSelParaList = new DataTable();
        // Every column is string-typed, so IDs are stored as text.
        dsSelParaList.Columns.Add("TestTypeID", "".GetType());
        dsSelParaList.Columns.Add("ParaID", "".GetType());
        dsSelParaList.Columns.Add("ParaNm", "".GetType());
        dsSelParaList.Columns.Add("MinValue", "".GetType());
        dsSelParaList.Columns.Add("MaxValue", "".GetType());
        dsSelParaList.Columns.Add("Result", "".GetType());
        dsSelParaList.Columns.Add("Remark", "".GetType());
        foreach (GridViewRow dgItem in gdvItem.Rows) {
            chkBsel = (CheckBox)dgItem.FindControl("Chk");
            if (chkBsel.Checked) {
                // The first data key is the parameter ID and the second key value fills
                // TestTypeID; cells 2 to 4 are read by position, so reordering grid columns
                // changes what is copied.
                TestParaId = Convert.ToInt32(this.gdvItem.DataKeys[dgItem.RowIndex].Value.ToString());
                try {
                    dsSelParaList.Rows.Add(this.gdvItem.DataKeys[dgItem.RowIndex].Values[1].ToString(), TestParaId.ToString(), dgItem.Cells[2].Text, dgItem.Cells[3].Text, dgItem.Cells[4].Text, "", "");
                }
                catch (Exception) {
                }
            }
        }
        // Each save replaces any earlier selection in session; with nothing checked the table is
        // empty.
        Session["ParaDetails"] = dsSelParaList;
        // Runs once the postback page loads: the opening window reloads and this popup closes.
        ClientScript.RegisterStartupScript(typeof(Page), "redirect", "window.opener.location.reload();self.close();", true);
    }
}
