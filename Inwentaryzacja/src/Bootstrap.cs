/*
 * Prepares the service registry and then starts the program. The Bootstrap constructor chooses a
 * configuration backend, fills in missing database settings, copies a template database if none
 * exists, and registers the GUI, error handler and type factory. Entry.Main builds Bootstrap, gets
 * a Program from it, calls Initialize, and then calls either Update or Run.
 */
using System;
using Dorvetec.ServiceProvider;
using Dorvetec.ErrorHandler;
using Dorvetec.TypeFactory;
using Dorvetec.GUI;

namespace Inwentaryzacja
{
	class Bootstrap
	{
		public Bootstrap()
		{
			// The configuration must be registered first, because the lines below read
			// IConfiguration.
			if (System.IO.File.Exists(System.IO.Path.Combine(DorvetecEnv.ReadOnlyDataDir, "config.xml")))
				Services.Register<Dorvetec.Configuration.XMLConfiguration>();
			else
				Services.Register<Dorvetec.Configuration.MemoryConfiguration>();
			
			var conf = Services.Get<IConfiguration>();
			// Each default is written only when the key is missing, so values loaded from
			// config.xml are kept.
			if (conf["db"] == null)
				conf["db"] = "Provider=Microsoft.Jet.OLEDB.4.0;Locale Identifier=1045;Data Source=" + DB.Consts.DB_NAME + ";User Id=admin;Password=;";
			if (conf["dbprovider"] == null)
				conf["dbprovider"] = "OLE";
			
			if (!System.IO.File.Exists(DB.Consts.DB_NAME))
				if (System.IO.File.Exists(DorvetecEnv.AppDir + "template.mdb"))
					System.IO.File.Copy(DorvetecEnv.AppDir + "template.mdb", DB.Consts.DB_NAME);
			
			Services.Register<GUIService>();
			Services.Register<ErrorHandler>();
			Services.Register<TypeFactory>();
			
			Services.Get<IGUI>().LoaderTitle = "Tellurion\nInwentaryzacja";
		}
		
		internal Program Load()
		{
			return ServicesHelper.Create<Program>();
		}
	}
	
	static class Entry
	{
		[STAThread]
		static void Main(string[] args)
		{
			Program program;
			
			try
			{
				Bootstrap bootstrap = new Bootstrap();
				program = bootstrap.Load();
			}
			catch (Exception ex)
			{
				// Bootstrap errors are shown and then rethrown. Initialize, Update and Run sit
				// outside this try, so their errors skip the box.
				System.Windows.Forms.MessageBox.Show(ex.GetType().FullName + ": " + ex.Message + "\n" + ex.StackTrace);
				throw;
			}
			
			program.Initialize();
			
			// Any of the four update spellings runs Update and returns before Run, so the main
			// window is never shown.
			if (args != null)
				if (args.Length > 0)
					if (args[0] == "-update" || args[0] == "-u" || args[0] == "update" || args[0] == "--update")
					{
						program.Update();
						return;
					}
			
			program.Run();
		}
	}
}
