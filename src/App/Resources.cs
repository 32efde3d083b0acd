using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace App
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal sealed class Resources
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
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Num_lock___Versions___2.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap ButtonAbout
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ButtonAbout", resourceCulture);
            }
        }

        internal static Bitmap ButtonHelp
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ButtonHelp", resourceCulture);
            }
        }

        internal static Icon IconPaused
        {
            get
            {
                return (Icon)ResourceManager.GetObject("IconPaused", resourceCulture);
            }
        }

        internal static Icon IconRun
        {
            get
            {
                return (Icon)ResourceManager.GetObject("IconRun", resourceCulture);
            }
        }

        internal static Bitmap ImageAbout0
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ImageAbout0", resourceCulture);
            }
        }

        internal static Bitmap ImageHeader0
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ImageHeader0", resourceCulture);
            }
        }
    }
}
