/*
 * Exposes the framework's embedded images as typed static properties over one shared resource
 * manager. The manager is created on first use from the assembly that holds Icons, and every
 * property then uses it. Each property looks up its object by key at the moment it is read,
 * passing resourceCulture, and casts it to Bitmap or, for dokumentacja and logo, to Icon. No image
 * is cached in this class, so each access goes back through ResourceManager.GetObject.
 */
namespace Dorvetec.Core.Resources
{
	/// <summary>
	/// Toolbar, sidebar and brand images of the framework (Icons.resx, compiled with resgen).
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public static class Icons
	{
		/// <summary>
		/// Holds the shared manager; it stays null until ResourceManager is first read, and nothing
		/// in this class resets it.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Never assigned here, so it stays null and each GetObject call falls back to the thread's
		/// current UI culture when choosing which localized resource set to search.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		/// <summary>
		/// Internal and hidden from ordinary editor listings; the image properties below are its
		/// only readers shown.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The null check is not locked, so two threads reading it first at the same moment
				// may each build a manager; the later assignment is the one kept.
				if (object.ReferenceEquals(resourceMan, null))
					resourceMan = new global::System.Resources.ResourceManager("Dorvetec.Core.Resources.Icons", typeof(Icons).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// A missing key makes GetObject return null and the property then returns null; an entry
		/// stored as another type makes the cast throw InvalidCastException.
		/// </summary>
		public static System.Drawing.Bitmap calculator { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calculator", resourceCulture); } }
		public static System.Drawing.Bitmap check { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check", resourceCulture); } }
		public static System.Drawing.Bitmap clone { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clone", resourceCulture); } }
		public static System.Drawing.Bitmap config { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("config", resourceCulture); } }
		public static System.Drawing.Bitmap delete { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture); } }
		/// <summary>
		/// Unlike its neighbours this entry is cast to Icon, so it must be stored in the resource
		/// file as an icon, not a bitmap.
		/// </summary>
		public static System.Drawing.Icon dokumentacja { get { return (System.Drawing.Icon)ResourceManager.GetObject("dokumentacja", resourceCulture); } }
		public static System.Drawing.Bitmap download { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("download", resourceCulture); } }
		public static System.Drawing.Bitmap excel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel", resourceCulture); } }
		public static System.Drawing.Bitmap favorite { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("favorite", resourceCulture); } }
		public static System.Drawing.Bitmap find { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("find", resourceCulture); } }
		public static System.Drawing.Bitmap folder { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder", resourceCulture); } }
		public static System.Drawing.Bitmap info { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture); } }
		public static System.Drawing.Bitmap insert { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("insert", resourceCulture); } }
		public static System.Drawing.Bitmap jednostki { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("jednostki", resourceCulture); } }
		public static System.Drawing.Bitmap kalendarz { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kalendarz", resourceCulture); } }
		public static System.Drawing.Bitmap kolektor { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kolektor", resourceCulture); } }
		public static System.Drawing.Bitmap kontrahenci { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kontrahenci", resourceCulture); } }
		public static System.Drawing.Bitmap license { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("license", resourceCulture); } }
		/// <summary>
		/// Also an Icon; a caller that needs a Bitmap has to convert it, for example with ToBitmap.
		/// </summary>
		public static System.Drawing.Icon logo { get { return (System.Drawing.Icon)ResourceManager.GetObject("logo", resourceCulture); } }
		public static System.Drawing.Bitmap modify { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("modify", resourceCulture); } }
		public static System.Drawing.Bitmap open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("open", resourceCulture); } }
		public static System.Drawing.Bitmap placeholder { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("placeholder", resourceCulture); } }
		public static System.Drawing.Bitmap pomoc { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pomoc", resourceCulture); } }
		public static System.Drawing.Bitmap print { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("print", resourceCulture); } }
		public static System.Drawing.Bitmap reload { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reload", resourceCulture); } }
		public static System.Drawing.Bitmap ruchy { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ruchy", resourceCulture); } }
		public static System.Drawing.Bitmap save { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save", resourceCulture); } }
		public static System.Drawing.Bitmap scanner { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scanner", resourceCulture); } }
		public static System.Drawing.Bitmap search { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search", resourceCulture); } }
		public static System.Drawing.Bitmap split { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("split", resourceCulture); } }
		public static System.Drawing.Bitmap sql { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sql", resourceCulture); } }
		public static System.Drawing.Bitmap table { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table", resourceCulture); } }
		public static System.Drawing.Bitmap todo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("todo", resourceCulture); } }
		public static System.Drawing.Bitmap upload { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upload", resourceCulture); } }
		public static System.Drawing.Bitmap view { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("view", resourceCulture); } }
		public static System.Drawing.Bitmap www { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("www", resourceCulture); } }
	}
}
