using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Collector
{
	/// <summary>
	/// Events shared by the collectors: DataPulled asks the application for the asset list
	/// (rows of code, name, quantity, value), DataPushed hands over the read rows (code, quantity
	/// and optionally location).
	/// </summary>
	public abstract class CollectorBase : ServiceBase, ICollector, IInstantiableService
	{
		public event DataPulledEvent DataPulled;
		public event DataPushedEvent DataPushed;
		public event TextDelegate DataError;
		public event TextDelegate StateUpdate;

		public abstract Control ConfigPanel { get; }
		public abstract void Start();

		public bool HasConfig
		{
			get { return ConfigPanel != null; }
		}

		/// <summary>
		/// The application's asset list, or null when it does not send one.
		/// </summary>
		protected string[][] Pull()
		{
			DataPulledEvent pull = DataPulled;
			return pull == null ? null : pull();
		}

		protected void Push(string[][] rows)
		{
			DataPushedEvent push = DataPushed;
			if (push != null)
				push(rows);
		}

		protected void Error(string message)
		{
			TextDelegate error = DataError;
			if (error != null)
				error(message);
		}

		protected void State(string message)
		{
			TextDelegate state = StateUpdate;
			if (state != null)
				state(message);
		}

		/// <summary>
		/// A line of a collector file as fields (tab, semicolon or comma separated).
		/// </summary>
		protected static string[] SplitLine(string line)
		{
			return line.Split('\t', ';', ',');
		}
	}
}
