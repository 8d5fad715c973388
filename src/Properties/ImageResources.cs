using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Licensing;

namespace Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class ImageResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ImageResources()
        {
        }

        /// <summary>
        /// 资源管理器
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager Manager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Galsaro.Core.Common.Properties.Resources", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 资源查找所用的区域性
        /// </summary>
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

        internal static Bitmap PrimaryBitmap
        {
            get
            {
                object obj = Manager.GetObject(NativeLibraryLoader.DecodeText("RQB4AGUAYwB1AHQAaQBuAGcA"), resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap SecondaryBitmap
        {
            get
            {
                object obj = Manager.GetObject(NativeLibraryLoader.DecodeText(""), resourceCulture);
                return (Bitmap)obj;
            }
        }
    }
}
