using System;
using System.IO;

namespace Tests
{
	/// <summary>
	/// A test class with a folder of its own, removed afterwards.
	/// </summary>
	public abstract class TempFolderTest : IDisposable
	{
		protected readonly string _folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));

		protected TempFolderTest()
		{
			Directory.CreateDirectory(_folder);
		}

		public void Dispose()
		{
			Directory.Delete(_folder, true);
		}
	}
}
