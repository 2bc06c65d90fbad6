/*
 * Supplies the common plugin exports: a fixed about text, and conversion of a System.Drawing.Color
 * into the VM color type.
 */
using System.Drawing;
using VdcInterfaces;
using VdcModuleVm;
using VidLibManaged;

namespace VdcInterfaces
{
    public class VdcSketchPluginBothExports: IExportsBoth
    {
        private VmRenderControl _vmRenderControl;

        public VdcSketchPluginBothExports(VmRenderControl vmRenderControl)
        {
            this._vmRenderControl = vmRenderControl;
        }

        public string getAboutTextForPlugin()
        {
         return "VDC Common plugin";
        }

        /// <summary>
        /// Each 0–255 channel is scaled to 0–1: for example, R = 255 gives 1.0 and R = 128 gives
        /// about 0.502.
        /// </summary>
        public void SetVmColor(ref VMFileLib_Color to, Color from)
        {
            to.r = (float)from.R / 255;
            to.g = (float)from.G / 255;
            to.b = (float)from.B / 255;
            to.a = (float)from.A / 255;
        }
    }
}
