namespace DataAccessEntLib
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Table tblResults;
        protected global::System.Web.UI.WebControls.Label lblError0;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Label lblError1;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.Label lblError2;
        protected global::System.Web.UI.WebControls.GridView GridView3;
        protected global::System.Web.UI.WebControls.Label lblError3;
        protected global::System.Web.UI.WebControls.GridView GridView4;
        protected global::System.Web.UI.WebControls.Label lblError4;
    }
}
