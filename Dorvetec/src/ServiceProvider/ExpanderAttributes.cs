using System;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Instances of the class are kept in a pool of PoolSize objects (TypeFactory); with
	/// NeedWinFormsContext they are created on the Windows Forms thread.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class PooledObjectAttribute : Attribute
	{
		int poolSize = 1;
		bool needWinFormsContext;

		public int PoolSize
		{
			get { return poolSize; }
			set { poolSize = value; }
		}

		public bool NeedWinFormsContext
		{
			get { return needWinFormsContext; }
			set { needWinFormsContext = value; }
		}
	}

	/// <summary>
	/// The version text reported for an expander assembly (its name otherwise).
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ExpanderInfoAttribute : Attribute
	{
		string versionInfo;

		public ExpanderInfoAttribute(string versionInfo)
		{
			this.versionInfo = versionInfo;
		}

		public string VersionInfo
		{
			get { return versionInfo; }
		}
	}
}
