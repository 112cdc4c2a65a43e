// Stand-in for the vendor's ValmeRix core COM library, which can't be had here. It declares the
// event interfaces, delegates and sink helpers that ValmeRix's event providers use, a licence
// inspector that refuses every key, and an environment manager that keeps the values set in it.
namespace ValmeRix
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	public delegate void _ILanguageManagerEvents_OnLanguageChangedEventHandler();
	public delegate void _IEnvironmentManagerEvents_OnVariantChangedEventHandler();

	public interface _ILanguageManagerEvents_Event
	{
		event _ILanguageManagerEvents_OnLanguageChangedEventHandler OnLanguageChanged;
	}

	public interface _IEnvironmentManagerEvents_Event
	{
		event _IEnvironmentManagerEvents_OnVariantChangedEventHandler OnVariantChanged;
	}

	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ILanguageManagerEvents_SinkHelper
	{
		public _ILanguageManagerEvents_OnLanguageChangedEventHandler m_OnLanguageChangedDelegate;
		public int m_dwCookie;
	}

	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IEnvironmentManagerEvents_SinkHelper
	{
		public _IEnvironmentManagerEvents_OnVariantChangedEventHandler m_OnVariantChangedDelegate;
		public int m_dwCookie;
	}

	[ComImport, Guid("0E0B5E51-5C64-4C2B-9C1E-6C1A3E2F0A01")]
	public interface IBasicLicenseInspect
	{
		void InitLicense(int ProductID, object Reserved);
	}

	[ComImport, Guid("0E0B5E51-5C64-4C2B-9C1E-6C1A3E2F0A02")]
	public interface IBasicLicenseInspectEdit
	{
		void AppendLicense(int ProductID, string ProductName, DateTime ExpireDate, int Count, string LicenseKey);
	}

	[ComImport, Guid("0E0B5E51-5C64-4C2B-9C1E-6C1A3E2F0A03"), CoClass(typeof(BasicLicenseInspectClass))]
	public interface BasicLicenseInspect : IBasicLicenseInspect
	{
	}

	/// <summary>
	/// The licence server is not here, so no key is ever accepted.
	/// </summary>
	public class BasicLicenseInspectClass : BasicLicenseInspect, IBasicLicenseInspectEdit
	{
		private bool _initialized;

		public void InitLicense(int ProductID, object Reserved)
		{
			_initialized = true;
		}

		public void AppendLicense(int ProductID, string ProductName, DateTime ExpireDate, int Count, string LicenseKey)
		{
			if (!_initialized)
				throw new COMException("InitLicense must be called before AppendLicense.");
			throw new COMException("The licence for " + ProductName + " was refused: the key is not valid.");
		}
	}

	[ComImport, Guid("0E0B5E51-5C64-4C2B-9C1E-6C1A3E2F0A04")]
	public interface IEnvironmentManager
	{
		object get_Variant(string Name);
		void set_Variant(string Name, object Value);
	}

	[ComImport, Guid("0E0B5E51-5C64-4C2B-9C1E-6C1A3E2F0A05"), CoClass(typeof(EnvironmentManagerClass))]
	public interface EnvironmentManager : IEnvironmentManager
	{
	}

	/// <summary>
	/// Process-wide environment variables of the library, as the vendor's manager keeps them.
	/// </summary>
	public class EnvironmentManagerClass : EnvironmentManager
	{
		private static readonly Dictionary<string, object> s_variants = new Dictionary<string, object>();

		public object get_Variant(string Name)
		{
			lock (s_variants)
			{
				object value;
				return s_variants.TryGetValue(Name, out value) ? value : null;
			}
		}

		public void set_Variant(string Name, object Value)
		{
			lock (s_variants)
				s_variants[Name] = Value;
		}
	}
}
