// Stand-in for the host programs' own assemblies (the programs that load plugins; not rebuilt):
// only the types that src/ names, with no behaviour of their own.
namespace VdcCommon
{
    public static class IconKeys
    {
        public enum ICON_KEYS { Delete, Copy }
    }

    public class VdcStore { }
}

namespace VdcModuleVm
{
    public class VmRenderControl : System.Windows.Forms.UserControl { }

    public class VmMainViewModel { }
}

namespace VdcUi
{
    public class ExplorerControl : System.Windows.Forms.UserControl { }
}

namespace VdcDorvavia.LicenseManagerBaseClass
{
    public enum kMainApplication { Sketch, FiveD }
}
