/*
 * Declares managed bindings for a set of COM rendering objects, so .NET code can create them with
 * new and call them like ordinary classes and interfaces while the runtime forwards each extern
 * member to the native object. The three classes marked ComImport with a Guid are activated
 * through COM by that class ID. Their extern InternalCall members have no managed body and
 * dispatch through the COM interfaces each class lists. The only class with managed code relays
 * the StartingDraw event of _IDisplayEvents into a delegate. Data crosses the boundary as
 * interface pointers, numbers, structs passed by reference, VARIANTs, BSTRs and raw IntPtr buffers
 * that the caller allocates.
 */
namespace SGRender {

    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IDisplayEvents_SinkHelper : _IDisplayEvents {
        
        /// <summary>
        /// Handler target for StartingDraw. A null value means no listener, and StartingDraw then
        /// returns without doing anything. The field is public, so any code holding the helper can
        /// replace or clear it. A multicast delegate stored here calls all its targets in order.
        /// </summary>
        public _IDisplayEvents_StartingDrawEventHandler m_StartingDrawDelegate;
        
        /// <summary>
        /// Integer slot that outside code may set and read; inside this class it is only set to 0
        /// by the constructor. In the COM connection-point model, Advise hands back such a cookie,
        /// and Unadvise needs the same value to disconnect.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called through _IDisplayEvents. It runs the delegate synchronously on the calling
        /// thread, so a slow handler delays the caller that raised the event. An exception thrown
        /// by a handler propagates back out of this call.
        /// </summary>
        public void StartingDraw() {
            // Invoking a null delegate would throw NullReferenceException, so an event raised with
            // no handler attached is simply dropped.
            if ((this.m_StartingDrawDelegate != null)) {
                this.m_StartingDrawDelegate();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a helper. A fresh helper forwards
        /// nothing until m_StartingDrawDelegate is assigned.
        /// </summary>
        internal _IDisplayEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StartingDrawDelegate = null;
        }
    }

    /// <summary>
    /// Because this class is ComImport with a Guid, new DisplayClass() asks COM to create the
    /// object registered under that class ID and returns a runtime callable wrapper; creation fails
    /// at run time if that class is not registered. ComSourceInterfaces names _IDisplayEvents as
    /// the outgoing event interface. The string is a null-separated list ended by an extra null,
    /// which is the format the attribute's string constructor takes.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("SGRender._IDisplayEvents\0\0")]
    [global::System.Runtime.InteropServices.GuidAttribute("D14BD379-2121-4873-A598-3C76CC006947")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class DisplayClass : global::SGCore.IDisplay, global::SGRender.Display, global::SGRender._IDisplayEvents_Event {
        
        /// <summary>
        /// Read-only, since no setter is declared. Within these bindings, the only way to pass a
        /// handle in is the hDC argument of StartDrawing. SpecialName marks the property and its
        /// accessors for the compiler's accessor-name rules.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int hDC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MarshalAs Interface on the getter's return value and on the setter's parameter means an
        /// interface pointer crosses the boundary. The getter wraps it in a runtime callable
        /// wrapper, and the setter passes the caller's object as a pointer. Assigning null passes a
        /// null pointer, and the COM object decides how to treat that.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGCore.IDisplayTransformation DisplayTransformation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// DrawExtent goes by ref, so the native side receives a pointer to the caller's tagSGRect
        /// rather than a copy. InAttribute declares the rectangle as input to the call. hDC is a
        /// 32-bit int, the width this signature declares.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartDrawing([global::System.Runtime.InteropServices.InAttribute()] int hDC, [global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGRect DrawExtent);
        
        /// <summary>
        /// Takes no arguments and returns nothing. No member here uses PreserveSig, so a failure
        /// HRESULT from the COM object surfaces as a COMException or a mapped .NET exception type,
        /// for this and every other extern member in the document.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FinishDrawing();
        
        /// <summary>
        /// Carries an OLE_COLOR in a uint. In that format the low three bytes hold red, green and
        /// blue from least significant upward, so pure red is 0x000000FF and pure blue is
        /// 0x00FF0000. A high byte of 0x80 selects a system color instead. ColorTranslator.ToOle
        /// and FromOle in System.Drawing convert between this value and Color.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern uint BackgroundColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// The SGORasterOP enum crosses the boundary as its underlying integer. Any integer cast to
        /// the enum therefore reaches the COM object without a range check in this binding.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGCore.SGORasterOP ROP2 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Another interface-pointer property. If the setter is given a managed implementation of
        /// ILabelPlacer, the runtime exposes it to the native side through a COM callable wrapper.
        /// The getter returns a wrapper around whatever object the COM side holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGCore.ILabelPlacer LabelPlacer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// COM-creatable class activated the same way as DisplayClass, under its own class ID. Each
    /// member below is an extern stub forwarded to the native object. The four Transform methods
    /// differ only in how points go in and come out: through a raw IntPtr buffer or through a
    /// tagSGPoint passed by reference.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("E7211EF5-5A30-47B1-870C-E6A9116D669B")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class DisplayTransformationClass : global::SGCore.IDisplayTransformation, global::SGRender.DisplayTransformation {
        
        /// <summary>
        /// Both sides are raw IntPtr buffers, so no marshaling takes place. The caller allocates
        /// unmanaged memory, for example with Marshal.AllocHGlobal, for Count entries in the layout
        /// the COM object expects. The caller keeps that memory alive through the call, reads the
        /// results afterwards and frees both buffers. OutAttribute on an IntPtr only records
        /// direction: the pointer value passes as is, and the native side writes through it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformFF([global::System.Runtime.InteropServices.InAttribute()] global::SGCore.SGOTransformDirection Direction, [global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr fromWKSPoints, [global::System.Runtime.InteropServices.OutAttribute()] System.IntPtr toWKSPoints);
        
        /// <summary>
        /// Input comes from a raw buffer, and results arrive in the out tagSGPoint. In each of the
        /// four Transform methods, an SGOTransformDirection value is passed first, ahead of the
        /// count and the point data.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformFI([global::System.Runtime.InteropServices.InAttribute()] global::SGCore.SGOTransformDirection Direction, [global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr fromWKSPoints, out global::SGCore.tagSGPoint toPoints);
        
        /// <summary>
        /// Mirror image of TransformFI. Points go in through a ref tagSGPoint, so the native side
        /// receives a pointer to the caller's struct, and results are written into the caller-owned
        /// toWKSPoints buffer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformIF([global::System.Runtime.InteropServices.InAttribute()] global::SGCore.SGOTransformDirection Direction, [global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGPoint fromPoints, [global::System.Runtime.InteropServices.OutAttribute()] System.IntPtr toWKSPoints);
        
        /// <summary>
        /// Both input and output are tagSGPoint values: the input is passed by reference, and the
        /// output comes back through out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformII([global::System.Runtime.InteropServices.InAttribute()] global::SGCore.SGOTransformDirection Direction, [global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGPoint fromPoints, out global::SGCore.tagSGPoint toPoints);
        
        /// <summary>
        /// Written as explicit get_ and set_ methods rather than a C# property, because the setter
        /// takes its tagSGRect by ref, which a C# property setter cannot do. Callers write
        /// get_DeviceExtent() and set_DeviceExtent(ref rect). The getter returns the struct by
        /// value, so editing that copy changes nothing until it is passed back through
        /// set_DeviceExtent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGCore.tagSGRect get_DeviceExtent();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_DeviceExtent([global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGRect pVal);
        
        /// <summary>
        /// Envelope travels as an interface pointer in both directions. The binding does no copying
        /// of its own, so the COM object decides whether a returned Envelope is its own instance or
        /// a copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGSFCOMS.Envelope Boundary {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// SGPoint interface passed the same way as Boundary. The double properties below are
        /// copied by value across each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGSFCOMS.SGPoint MapCenter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// A plain double passed unchanged; this binding states no unit and no range for it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double MapScale {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A plain double with no unit stated in this binding. The value passes unchanged to the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double RotationAngle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// SpatialReference interface pointer, wrapped and passed like Boundary and MapCenter.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern global::SGSFCOMS.ISpatialReference SpatialReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Double copied by value. Any limits on it are enforced by the COM object, not by this
        /// stub.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double Resolution {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// In a COM interop signature, bool defaults to VARIANT_BOOL, where true is -1 and false is
        /// 0. The marshaler converts in both directions, so managed code sees only true or false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool Proportioned {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Takes one SGPoint and one SpatialTransform, both as interface pointers, and returns a
        /// tagSGPoint by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::SGCore.tagSGPoint FromMapPoint([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SGSFCOMS.SGPoint fromPoint, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SGSFCOMS.SpatialTransform SpatialTrans);
        
        /// <summary>
        /// Reverse of FromMapPoint in its types: the input is a tagSGPoint passed by reference, and
        /// the result is an SGPoint interface wrapped for managed use.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::SGSFCOMS.SGPoint ToMapPoint([global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGPoint fromPoint);
        
        /// <summary>
        /// Batch form that reads from a raw IntPtr buffer holding Count entries. lpCount is an out
        /// int filled by the COM object, separate from the Count passed in, so read it after the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromMapPoints([global::System.Runtime.InteropServices.InAttribute()] System.IntPtr fromWKSPoint, [global::System.Runtime.InteropServices.InAttribute()] int Count, out global::SGCore.tagSGPoint toPoint, out int lpCount);
        
        /// <summary>
        /// Batch counterpart of ToMapPoint. Input comes through a ref tagSGPoint, results are
        /// written into the caller-owned toWKSPoint buffer, and lpCount reports a count back as in
        /// FromMapPoints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToMapPoints([global::System.Runtime.InteropServices.InAttribute()] ref global::SGCore.tagSGPoint fromPoint, [global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.OutAttribute()] System.IntPtr toWKSPoint, out int lpCount);
    }

    /// <summary>
    /// COM-creatable class activated by its class ID like the other two classes. Each member
    /// repeats the DispId of the matching IGradientColorGenerator member, so late-bound IDispatch
    /// calls and early-bound calls reach the same operation.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("6EBB1701-74AE-4E70-9BC3-49D3040FC4AC")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class GradientColorGeneratorClass : global::SGRender.IGradientColorGenerator, global::SGRender.GradientColorGenerator {
        
        /// <summary>
        /// Pairs a double Value with an OLE_COLOR. The color uses the same 0x00BBGGRR layout as
        /// DisplayClass.BackgroundColor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void AddLevel([global::System.Runtime.InteropServices.InAttribute()] double Value, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint newColor);
        
        /// <summary>
        /// Takes and returns nothing; the COM object holds whatever it clears.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void RemoveAllLevel();
        
        /// <summary>
        /// No arguments and no result, so its effect is visible only through later calls on the
        /// same object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void Normalization();
        
        /// <summary>
        /// An indexed property, which C# cannot declare by name, so it appears as
        /// get_LevelColor(Index) and set_LevelColor(Index, value). The shared DispId tells
        /// IDispatch callers these are the get and put halves of one property. The COM object
        /// decides the valid Index range, and an out-of-range index comes back as whatever failure
        /// HRESULT it returns, turned into an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_LevelColor([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void set_LevelColor([global::System.Runtime.InteropServices.InAttribute()] int Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint pVal);
    }

    /// <summary>
    /// Dual interface (FDual with FDispatchable), so callers can bind through the vtable or through
    /// IDispatch with the DispIds. For a ComImport interface, the declaration order of methods
    /// fixes the vtable slots. Members must keep the native interface's order: reordering,
    /// inserting or removing one silently sends calls to the wrong native method.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.GuidAttribute("9C67BCDE-E962-4840-BDCD-BAB1D3610530")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IGradientColorGenerator {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void AddLevel([global::System.Runtime.InteropServices.InAttribute()] double Value, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint newColor);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void RemoveAllLevel();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void Normalization();
        
        /// <summary>
        /// Getter half of the indexed LevelColor property, which returns the color as a uint
        /// OLE_COLOR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint get_LevelColor([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_LevelColor([global::System.Runtime.InteropServices.InAttribute()] int Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint pVal);
    }

    /// <summary>
    /// Dual interface holding an indexed set of ISymbol values. Symbols is again an indexed
    /// property, split into get_Symbols and set_Symbols with one shared DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.GuidAttribute("96B052DD-10A8-474E-B69F-34B4E0225C8C")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMultiSymbolRenderer {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void RemoveAllSymbols();
        
        /// <summary>
        /// Index passes as a plain int. The COM object decides whether later indices shift after a
        /// removal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void RemoveSymbol([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Returns the ISymbol at Index as a runtime callable wrapper. The setter below passes the
        /// caller's ISymbol as an interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::SGCore.ISymbol get_Symbols([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Symbols([global::System.Runtime.InteropServices.InAttribute()] int Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SGCore.ISymbol pVal);
    }

    /// <summary>
    /// Derives from IMultiSymbolRenderer, yet its first four members are redeclared with new. In
    /// COM interop, a derived ComImport interface's vtable holds only the members declared in it.
    /// The base members must therefore be repeated, in the base's order and ahead of the new ones,
    /// so the slots line up with the native interface. Without them, Breaks, AddBreak and
    /// BreakIndex would land in the wrong slots.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.GuidAttribute("3CD84B09-1293-428C-8BBF-A3E01ADB7CBA")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface ISimpleClassRenderer : global::SGRender.IMultiSymbolRenderer {
        
        /// <summary>
        /// Same DispId as the base declaration, so late-bound calls through either interface reach
        /// the same member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        new void RemoveAllSymbols();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        new void RemoveSymbol([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        new global::SGCore.ISymbol get_Symbols([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void set_Symbols([global::System.Runtime.InteropServices.InAttribute()] int Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SGCore.ISymbol pVal);
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter or return value means a VARIANT. A break
        /// value can therefore be any type a VARIANT holds, such as a double, an int or a string,
        /// and the getter returns it boxed as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Breaks([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Setter half of Breaks, with the same DispId. The object is converted to a VARIANT, so a
        /// managed type with no VARIANT form fails in marshaling before it reaches the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Breaks([global::System.Runtime.InteropServices.InAttribute()] int Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Passes three things in one call: a VARIANT break value, a label marshaled as a BSTR (a
        /// null string becomes a null BSTR), and an ISymbol interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        void AddBreak([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Break, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SGCore.ISymbol Symbol);
        
        /// <summary>
        /// Takes a value as a VARIANT and returns an int that the COM object computes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int BreakIndex([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Dual interface with two methods that move int alignment values across the boundary by
    /// reference.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.GuidAttribute("6C526979-34D7-411F-8F3C-C1B4E4C97D02")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface ISimpleFeatureAnnotator {
        
        /// <summary>
        /// Aligns is a ref int marked In and Out, so the native side receives a pointer to the
        /// caller's int and may write to it. With an int array, passing ref aligns[0] hands over
        /// the address of the first element. Count travels alongside as a separate int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        void GetAlignments([global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Aligns);
        
        /// <summary>
        /// Same shape as GetAlignments, but Aligns is marked In only, so the ints are declared as
        /// input to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        void PutAlignments([global::System.Runtime.InteropServices.InAttribute()] int Count, [global::System.Runtime.InteropServices.InAttribute()] ref int Aligns);
    }
}
