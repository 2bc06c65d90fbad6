// Stand-in for the grid control that src/ names; no registry here serves it. A plain Control.
namespace SourceGrid
{
    public class Grid : System.Windows.Forms.Control { }
}
