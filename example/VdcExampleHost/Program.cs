/*
 * Drives the plugin hub: loads plugins by name, raises the loaded event with fresh controls, then
 * raises the about, colour, reset and zoom calls and prints each answer or the viewer's extents
 * read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VdcInterfaces;
using VdcModuleVm;
using VidLibManaged;

namespace VdcExampleHost
{
    /// <summary>
    /// An example host: loads the plugins named as arguments (VdcExamplePlugin when none is given)
    /// from beside this executable, hands them its controls, and prints what they answer.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments only the default name is tried; once any are given, the example
            // plugin loads only if it is named.
            var hub = new VdcPluginEvents(args.Length > 0 ? args.ToList() : new List<string> { "VdcExamplePlugin" });
            Console.WriteLine("Loaded plugins: " + string.Join(", ", hub.LoadedPluginsInLowerCase));

            hub.OnPluginLoaded(new Form(), new VmRenderControl(), new PanelControl(), new PanelControl(), new PanelControl(),
                null, null, null, null);
            Console.WriteLine("About: " + hub.OnGetAboutTextForPlugin());

            var colour = new VMFileLib_Color();
            // FromArgb takes alpha first: alpha 204, red 51, green 102, blue 255, which over 255
            // gives r 0.2, g 0.4, b 1, a 0.8 as the tests expect.
            hub.OnSetVmColor(ref colour, Color.FromArgb(204, 51, 102, 255));
            Console.WriteLine("Colour ARGB(204, 51, 102, 255): r {0} g {1} b {2} a {3}", colour.r, colour.g, colour.b, colour.a);

            hub.OnToolKit_ResetExtents();
            Console.WriteLine("Extents after reset: " + Extents());
            hub.OnToolkit_Zoom2dAnd3d(true, false);
            Console.WriteLine("Extents after zoom: " + Extents());
        }

        private static string Extents()
        {
            // GetExtents overwrites both nulls with copies of the stored corners.
            VMFileLib_Point pmin = null, pmax = null;
            VmViewerManagedAPI.GetExtents(ref pmin, ref pmax);
            return string.Format("({0}, {1}, {2}) - ({3}, {4}, {5})", pmin.x, pmin.y, pmin.z, pmax.x, pmax.y, pmax.z);
        }
    }
}
