namespace TestWebApplication
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView grdViewEmployee;

        protected global::System.Web.UI.WebControls.TextBox txtEmpId;

        protected global::System.Web.UI.WebControls.Button btnEmployee;

        protected global::System.Web.UI.WebControls.Label lblEmpName;

        protected global::System.Web.UI.WebControls.TextBox txtEName;

        protected global::System.Web.UI.WebControls.TextBox txtEId;

        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
