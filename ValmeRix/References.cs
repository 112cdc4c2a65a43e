/*
 * Bridges two COM event sources to .NET events by subscribing through connection points. Each
 * provider takes the source object as a connection-point container, finds the connection point the
 * first time a handler is added, and advises one sink helper per handler. The helpers and their
 * cookies stay in a list so that removing a handler can unadvise the matching sink. When the last
 * handler goes, the connection point is released and the state is reset, so the next add looks it
 * up again.
 */
namespace ValmeRix
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  Provider for _ILanguageManagerEvents events
	/// </summary>
	internal sealed partial class _ILanguageManagerEvents_EventProvider : _ILanguageManagerEvents_Event, IDisposable {
		
		
		/// <summary>
		///  Container that supports connnection points  
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Holds one sink helper per added handler, each carrying its advise cookie; null until the
		/// first add and again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		///  Connection point in container  
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Create the connection point
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pNewConnectionPoint = null;
			// The event interface id is built from a fixed byte array; the container returns the
			// matching connection point in the out parameter.
			System.Guid eventGUID = new System.Guid(new byte[] { 0x34, 0xED, 0xF8, 0xFB, 0xDB, 12, 39, 0x44, 0x91, 0x3A, 0x41, 0xD1, 0x49, 14, 0x1A, 0xF6 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGUID, out pNewConnectionPoint);
			this.m_ConnectionPoint = pNewConnectionPoint;
			// The list is created together with the connection point, so the two are non-null or
			// null together.
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		// Initializing constructor
		public _ILanguageManagerEvents_EventProvider(object pContainer) {
			// The cast throws InvalidCastException if the object is not a connection-point
			// container; no connection point is sought until a handler is added.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer);
		}
		
		/// <summary>
		/// _ILanguageManagerEvents_Event Members:
		/// </summary>
		public event _ILanguageManagerEvents_OnLanguageChangedEventHandler OnLanguageChanged {
			// Synchronized locks on this instance, so lazy Init, Advise and list changes from
			// different threads do not interleave.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				_ILanguageManagerEvents_SinkHelper sh = new _ILanguageManagerEvents_SinkHelper();
				int cookie = 0;
				// The cookie returned here is the only key Unadvise accepts later, so it is stored
				// on the helper.
				this.m_ConnectionPoint.Advise(sh, out cookie);
				sh.m_dwCookie = cookie;
				sh.m_OnLanguageChangedDelegate = value;
				this.m_aEventSinkHelpers.Add(sh);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; (i < count); i = (i + 1)) {
						_ILanguageManagerEvents_SinkHelper sh = ((_ILanguageManagerEvents_SinkHelper) (this.m_aEventSinkHelpers[i]));
						// Delegates are matched with Equals and only the first match is removed,
						// so a handler added twice needs two removes.
						if (((sh.m_OnLanguageChangedDelegate != null) 
									&& sh.m_OnLanguageChangedDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
							// count is read before RemoveAt, so 1 means the list is now empty;
							// e.g. with two handlers, the first remove sees 2 and keeps the point,
							// the second sees 1 and releases it.
							if ((count == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// IDisposable Members:
		/// </summary>
		public void Dispose() {
			// Runs the instance's Finalize through reflection, then suppresses the finalizer so
			// that cleanup is not repeated by the collector.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	///  Provider for _IEnvironmentManagerEvents events
	/// </summary>
	internal sealed partial class _IEnvironmentManagerEvents_EventProvider : _IEnvironmentManagerEvents_Event, IDisposable {
		
		
		/// <summary>
		///  Container that supports connnection points  
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Same pattern as the language provider: one helper per handler, each with its own cookie.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		///  Connection point in container  
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Create the connection point
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pNewConnectionPoint = null;
			// A different fixed id selects this source's event interface.
			System.Guid eventGUID = new System.Guid(new byte[] { 0xE2, 0x1C, 0x84, 0x1B, 0x54, 0x4C, 0xE9, 0x47, 0xBF, 0xE3, 0x98, 4, 0x1C, 0xF1, 0xCB, 0x19 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGUID, out pNewConnectionPoint);
			this.m_ConnectionPoint = pNewConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		// Initializing constructor
		public _IEnvironmentManagerEvents_EventProvider(object pContainer) {
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer);
		}
		
		/// <summary>
		/// _IEnvironmentManagerEvents_Event Members:
		/// </summary>
		public event _IEnvironmentManagerEvents_OnVariantChangedEventHandler OnVariantChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				// A null connection point means no handlers remain, either because none was ever
				// added or because the last was removed; Init then rebuilds both fields.
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				_IEnvironmentManagerEvents_SinkHelper sh = new _IEnvironmentManagerEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sh, out cookie);
				sh.m_dwCookie = cookie;
				sh.m_OnVariantChangedDelegate = value;
				this.m_aEventSinkHelpers.Add(sh);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; (i < count); i = (i + 1)) {
						_IEnvironmentManagerEvents_SinkHelper sh = ((_IEnvironmentManagerEvents_SinkHelper) (this.m_aEventSinkHelpers[i]));
						if (((sh.m_OnVariantChangedDelegate != null) 
									&& sh.m_OnVariantChangedDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
							// Releasing the COM reference and nulling both fields lets a later add
							// start cleanly.
							if ((count == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// IDisposable Members:
		/// </summary>
		public void Dispose() {
			// Mirrors the other provider's Dispose.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
