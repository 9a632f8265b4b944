using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SensorConfigPlugin.Properties
{
    // strongly typed access to the embedded pictures
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SensorConfigPlugin.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap sb_bottom
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_bottom", resourceCulture); }
        }

        internal static Bitmap sb_down
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_down", resourceCulture); }
        }

        internal static Bitmap sb_left
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_left", resourceCulture); }
        }

        internal static Bitmap sb_right
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_right", resourceCulture); }
        }

        internal static Bitmap sb_top
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_top", resourceCulture); }
        }

        internal static Bitmap sb_up
        {
            get { return (Bitmap)ResourceManager.GetObject("sb_up", resourceCulture); }
        }

        internal static Bitmap sensor_calibration
        {
            get { return (Bitmap)ResourceManager.GetObject("sensor_calibration", resourceCulture); }
        }
    }
}
