/*
 * Exposes the Stop and StopGray bitmaps kept in the assembly's embedded resources, loaded by name
 * through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace SELBERO.PF.UC18GS.Properties
{
	/// <summary>The DTM's images (Properties/Resources.resx).</summary>
	internal static class Resources
	{
		private static readonly ResourceManager s_Manager = new ResourceManager("SELBERO.PF.UC18GS.Properties.Resources", typeof(Resources).Assembly);

		/// <summary>
		/// If no resource has this name, GetObject gives null and so does this property.
		/// </summary>
		internal static Bitmap Stop { get { return (Bitmap)s_Manager.GetObject("Stop"); } }
		internal static Bitmap StopGray { get { return (Bitmap)s_Manager.GetObject("StopGray"); } }
	}
}
