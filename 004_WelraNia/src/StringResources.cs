using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal class StringResources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal StringResources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager Resources
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager("ResourceBaseName", typeof(StringResources).Assembly);
            }
            return resourceManager;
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
}
