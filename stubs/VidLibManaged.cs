// Stand-in for the native viewer's managed API (a renderer, not rebuilt). It draws nothing: it keeps
// the extents last zoomed to, zero at start, and reports them back.
namespace VidLibManaged
{
    public struct VMFileLib_Color
    {
        public float r, g, b, a;
    }

    public class VMFileLib_Point
    {
        public double x, y, z;
    }

    public static class VmViewerManagedAPI
    {
        private static VMFileLib_Point _min = new VMFileLib_Point();
        private static VMFileLib_Point _max = new VMFileLib_Point();

        public static void GetExtents(ref VMFileLib_Point pmin, ref VMFileLib_Point pmax)
        {
            pmin = Copy(_min);
            pmax = Copy(_max);
        }

        public static void ZoomExtents(VMFileLib_Point pmin, VMFileLib_Point pmax)
        {
            _min = Copy(pmin);
            _max = Copy(pmax);
        }

        private static VMFileLib_Point Copy(VMFileLib_Point p)
        {
            return new VMFileLib_Point { x = p.x, y = p.y, z = p.z };
        }
    }
}
