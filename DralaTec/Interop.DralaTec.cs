/*
 * Bridges COM connection-point events to .NET delegates for three event interfaces. Each provider
 * wraps an object cast to IConnectionPointContainer and looks up one connection point by interface
 * GUID on the first subscription. For each added handler it advises a new sink helper and keeps
 * that helper together with its cookie. Removing a handler unadvises the matching helper, and once
 * none are left the connection point is released and the state is reset, so a later subscription
 * starts over. Add and remove lock on the provider instance, so calls on one provider run one at a
 * time.
 */
namespace DralaTec
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    // Event provider for _IRouteResultExporterEvents
    internal sealed partial class _IRouteResultExporterEvents_EventProvider : _IRouteResultExporterEvents_Event, IDisposable
    {
        /// <summary>
        /// The source that Init queries for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler. It is null until the first add and becomes null
        /// again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the connection point was never looked up or has been released, and add checks
        /// this to decide when to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID and starts
        /// an empty helper list. It is called only from add, and only while the connection point is
        /// null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid g = new Guid(new byte[] { 216, 157, 204, 140, 249, 132, 133, 64, 190, 5, 190, 238, 189, 140, 103, 21 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_ProcessCount(_IRouteResultExporterEvents_ProcessCountEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                _IRouteResultExporterEvents_SinkHelper helper = new _IRouteResultExporterEvents_SinkHelper();
                int cookie;
                // Advise hands the sink to the COM source and returns a cookie, which is stored so
                // that remove can later pass it to Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProcessCountDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_ProcessCount(_IRouteResultExporterEvents_ProcessCountEventHandler value)
        {
            lock (this)
            {
                // Nothing was ever added, or everything has already been removed, so there is
                // nothing to unadvise.
                if (m_aEventSinkHelpers == null) return;
                foreach (_IRouteResultExporterEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    // Only the first helper whose delegate equals the given one is removed, so a
                    // handler added twice needs two removes.
                    if (helper.m_ProcessCountDelegate != null && helper.m_ProcessCountDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.Remove(helper);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The last sink is gone, so the connection point is released and both
                        // fields are cleared, which makes the next add run Init again.
                        if (m_aEventSinkHelpers.Count == 0)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // The loop has to stop at once, because the list was just changed and its
                        // enumerator can no longer be used.
                        break;
                    }
                }
            }
        }

        public _IRouteResultExporterEvents_EventProvider(Object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Runs Finalize on this instance through reflection, then suppresses finalization so
            // the garbage collector does not run it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    // Event provider for _IFlagsEvents
    internal sealed partial class _IFlagsEvents_EventProvider : _IFlagsEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Does the same lazy lookup as the other providers, using the GUID of its own event
        /// interface.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid g = new Guid(new byte[] { 136, 130, 35, 54, 142, 255, 198, 78, 147, 150, 225, 140, 215, 22, 101, 105 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _IFlagsEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    // Event provider for _IFlagsFactoryEvents
    internal sealed partial class _IFlagsFactoryEvents_EventProvider : _IFlagsFactoryEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid g = new Guid(new byte[] { 250, 230, 91, 114, 79, 41, 210, 67, 138, 110, 89, 28, 243, 147, 121, 58 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Follows the same lazy-init, advise and store-cookie sequence as the route result
        /// exporter provider.
        /// </summary>
        public void add_ProcessCount(_IFlagsFactoryEvents_ProcessCountEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                _IFlagsFactoryEvents_SinkHelper helper = new _IFlagsFactoryEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProcessCountDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_ProcessCount(_IFlagsFactoryEvents_ProcessCountEventHandler value)
        {
            lock (this)
            {
                // Returns early when there are no subscriptions. Otherwise the first matching sink
                // is unadvised, and when the list empties the connection point is released.
                if (m_aEventSinkHelpers == null) return;
                foreach (_IFlagsFactoryEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    if (helper.m_ProcessCountDelegate != null && helper.m_ProcessCountDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.Remove(helper);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (m_aEventSinkHelpers.Count == 0)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public _IFlagsFactoryEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Like the other providers, runs Finalize through reflection and then suppresses the later
        /// finalizer call.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
