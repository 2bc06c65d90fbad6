// Stand-in for the commercial UI suite's controls that src/ names; no registry here serves the suite.
// Plain WinForms types with no behaviour of their own.
namespace DevExpress.XtraEditors
{
    public class PanelControl : System.Windows.Forms.Panel { }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes { }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : System.Windows.Forms.Control { }
}
