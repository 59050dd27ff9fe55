using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), DebuggerNonUserCode]
internal sealed class Resources
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(Resources.resourceManager, null))
		{
			Resources.resourceManager = new ResourceManager(Strings.GetString(-261107329), typeof(Resources).Assembly);
		}
		return Resources.resourceManager;
	}

	internal static CultureInfo GetCulture()
	{
		return Resources.resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		Resources.resourceCulture = value;
	}

	internal static Icon ApplicationIcon()
	{
		return (Icon)Resources.GetResourceManager().GetObject(Strings.GetString(-261107324), Resources.resourceCulture);
	}

	internal static Icon SecondaryIcon()
	{
		return (Icon)Resources.GetResourceManager().GetObject(Strings.GetString(-261107306), Resources.resourceCulture);
	}
}
