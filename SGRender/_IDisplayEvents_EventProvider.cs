/*
 * Bridges a COM source's connection point to .NET handlers for the StartingDraw event. Adding the
 * first handler looks up the connection point on the container passed to the constructor. Each
 * handler gets its own sink helper, which is advised separately and kept with its cookie in a
 * list. Removing a handler unadvises its sink, and removing the last one releases the connection
 * point. All of this shared state is read and changed under a lock on the instance.
 */
namespace SGRender
{
    internal sealed partial class _IDisplayEvents_EventProvider : _IDisplayEvents_Event, global::System.IDisposable
    {
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The interface ID passed to FindConnectionPoint to select which outgoing interface to
            // connect to.
            global::System.Guid tmpIID = new global::System.Guid(new byte[] { 213, 165, 29, 47, 246, 219, 249, 71, 163, 175, 53, 150, 250, 210, 251, 57 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // A null list is how the remove method tells that no connection is active.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public void add_StartingDraw(global::SGRender._IDisplayEvents_StartingDrawEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IDisplayEvents_SinkHelper tmpSink = new _IDisplayEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned by Advise is stored on the sink, because Unadvise needs it
                // to disconnect that sink.
                m_ConnectionPoint.Advise(tmpSink, out cookie);
                tmpSink.m_dwCookie = cookie;
                tmpSink.m_StartingDrawDelegate = value;
                m_aEventSinkHelpers.Add(tmpSink);
            }
        }
        public void remove_StartingDraw(global::SGRender._IDisplayEvents_StartingDrawEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                // cnt is read before RemoveAt, so cnt == 1 means the removed sink was the only
                // one. Only the first matching sink is removed.
                for (int index = 0; index < cnt; index++)
                {
                    _IDisplayEvents_SinkHelper sink = (_IDisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if ((sink.m_StartingDrawDelegate != null) && (sink.m_StartingDrawDelegate.Equals(value)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (cnt == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Clearing both fields makes the next add call Init again.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        public _IDisplayEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        public void Dispose()
        {
            // Runs Finalize through reflection, then stops the runtime from finalizing the object
            // later.
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }


    }

}
