namespace EC4
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("EC4.Images", typeof (Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resourceCulture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resourceCulture = value; }
        }

        public static global::System.Drawing.Bitmap logo_BIMware {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(Encoding.UTF8.GetString(new byte[] {
                    108, 111, 103, 111, 95, 66, 73, 77, 
                    119, 97, 114, 101}), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
