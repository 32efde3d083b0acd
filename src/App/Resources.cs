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
                    ResourceManager temp = new ResourceManager("Num_lock___Versions___2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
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
                object obj = ResourceManager.GetObject("ButtonAbout", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ButtonHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("ButtonHelp", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon IconPaused
        {
            get
            {
                object obj = ResourceManager.GetObject("IconPaused", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Icon IconRun
        {
            get
            {
                object obj = ResourceManager.GetObject("IconRun", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap ImageAbout0
        {
            get
            {
                object obj = ResourceManager.GetObject("ImageAbout0", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ImageHeader0
        {
            get
            {
                object obj = ResourceManager.GetObject("ImageHeader0", resourceCulture);
                return (Bitmap)obj;
            }
        }
    }
}
