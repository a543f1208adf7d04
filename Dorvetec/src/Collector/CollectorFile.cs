using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Collector
{
	/// <summary>
	/// Exchanges data with a collector's own program through files: the asset list is written
	/// to the assets file (one tab-separated row per asset), the program is run, and the rows it
	/// leaves in the data file are read (then the file is renamed to .bak). The three paths are
	/// kept in collector-file.txt in the writable data folder.
	/// </summary>
	public class CollectorFile : CollectorBase
	{
		const int RETRIES = 30;
		static readonly Encoding encoding = Encoding.GetEncoding(1250);

		internal string DataFile = "";
		internal string AssetsFile = "";
		internal string Program = "";

		static string SettingsFile
		{
			get { return DorvetecEnv.WritableDataDir + "collector-file.txt"; }
		}

		public CollectorFile()
		{
			if (!File.Exists(SettingsFile))
				return;
			string[] lines = File.ReadAllLines(SettingsFile);
			if (lines.Length > 0) DataFile = lines[0];
			if (lines.Length > 1) AssetsFile = lines[1];
			if (lines.Length > 2) Program = lines[2];
		}

		internal void SaveSettings()
		{
			Directory.CreateDirectory(DorvetecEnv.WritableDataDir);
			File.WriteAllLines(SettingsFile, new string[] { DataFile, AssetsFile, Program });
		}

		public override Control ConfigPanel
		{
			get { return new CollectorFileConfig(this); }
		}

		public override void Start()
		{
			Thread worker = new Thread(Run);
			worker.IsBackground = true;
			worker.Start();
		}

		void Run()
		{
			try
			{
				string[][] assets = Pull();
				if (assets != null && AssetsFile != "")
				{
					State(DorvetecLocale.Current.Collector_File_Upload);
					using (StreamWriter w = new StreamWriter(AssetsFile, false, encoding))
						foreach (string[] row in assets)
							w.WriteLine(string.Join("\t", row));
				}
				if (Program != "")
				{
					State(DorvetecLocale.Current.Collector_File_Program);
					Process p;
					try
					{
						p = Process.Start(Program);
					}
					catch (Exception exc)
					{
						Error(DorvetecLocale.Current.Collector_StartupFailed + " " + exc.Message);
						return;
					}
					p.WaitForExit();
					if (p.ExitCode != 0)
						State(DorvetecLocale.Current.Collector_File_Program_Failed);
				}
				for (int i = 0; !File.Exists(DataFile); i++)
				{
					if (i == RETRIES)
					{
						Error(DorvetecLocale.Current.Collector_File_Retry + ": " + DataFile);
						return;
					}
					State(DorvetecLocale.Current.Collector_File_Retry);
					Thread.Sleep(2000);
				}
				State(DorvetecLocale.Current.Collector_File_Download);
				List<string[]> rows = new List<string[]>();
				foreach (string line in File.ReadAllLines(DataFile, encoding))
					if (line.Trim() != "")
						rows.Add(SplitLine(line.Trim()));
				File.Copy(DataFile, DataFile + ".bak", true);
				File.Delete(DataFile);
				Push(rows.ToArray());
			}
			catch (Exception exc)
			{
				Error(exc.Message);
			}
		}
	}

	/// <summary>
	/// The three paths of CollectorFile; each change is saved at once.
	/// </summary>
	class CollectorFileConfig : TableLayoutPanel
	{
		readonly CollectorFile collector;

		public CollectorFileConfig(CollectorFile collector)
		{
			this.collector = collector;
			AutoSize = true;
			ColumnCount = 2;
			Add(DorvetecLocale.Current.Collector_DataFile, collector.DataFile, delegate(string v) { collector.DataFile = v; });
			Add(DorvetecLocale.Current.Collector_AssetsFile, collector.AssetsFile, delegate(string v) { collector.AssetsFile = v; });
			Add(DorvetecLocale.Current.Collector_Program, collector.Program, delegate(string v) { collector.Program = v; });
		}

		void Add(string label, string value, TextDelegate set)
		{
			Label l = new Label();
			l.Text = label;
			l.AutoSize = true;
			l.Anchor = AnchorStyles.Left;
			TextBox t = new TextBox();
			t.Text = value;
			t.Width = 300;
			t.TextChanged += delegate { set(t.Text); collector.SaveSettings(); };
			Controls.Add(l);
			Controls.Add(t);
		}
	}
}
