using System;

namespace BuildInformation
{
	#region Version attribute
	/// <summary>
	/// Defines a version attribute that can be applied to an assembly for versioning purposes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	class VersionAttribute : Attribute
	{
		#region Constructors
		/// <summary>
		/// Creates a version attribute that can be applied to an assembly.
		/// </summary>
		/// <param name="version">Version of this build, for example "1.2.3" or "3.7.234.483"</param>
		public VersionAttribute (string version)
		{
			// Only null is rejected. An empty or malformed version string is accepted and stored
			// unchanged.
			if (version == null)
				throw new ArgumentNullException("version");

			Version = version;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Version of this build, for example "1.2.3" or "2.4.523.632"
		/// </summary>
		public string Version {
			get;
			private set;
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Class with version and copyright information built in. 
	/// </summary>
	static class BuildInfo
	{
		#region Public constants
		internal const string Company = "Brimeto Inc.";
		internal const string Product = "Brimeto Precision SDK";
		internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
		/// <summary>
		/// Version and FileVersion hold the same string here. Editing only one of them makes the
		/// two values differ.
		/// </summary>
		internal const string Version = "2021.0.467.22722";
		internal const string FileVersion = "2021.0.467.22722";
		#endregion

	}
}
