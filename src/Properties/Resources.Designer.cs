using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
namespace StarFS.Properties;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
			{
				ResourceManager resourceManager = new ResourceManager("StarFS.Properties.Resources", typeof(Resources).Assembly);
				resourceMan = resourceManager;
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

	internal static string CAPTION_DELETE_CATEGORY => ResourceManager.GetString("CAPTION_DELETE_CATEGORY", resourceCulture);

	internal static string CAPTION_DELETE_PARTICIPANT => ResourceManager.GetString("CAPTION_DELETE_PARTICIPANT", resourceCulture);

	internal static string CAPTION_ERROR => ResourceManager.GetString("CAPTION_ERROR", resourceCulture);

	internal static Bitmap figure_skating => (Bitmap)ResourceManager.GetObject("figure-skating", resourceCulture);

	internal static byte[] Mallbas => (byte[])ResourceManager.GetObject("Mallbas", resourceCulture);

	internal static string XMLTAG_CATEGORY => ResourceManager.GetString("XMLTAG_CATEGORY", resourceCulture);
}
