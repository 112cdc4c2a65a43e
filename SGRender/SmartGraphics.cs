/*
 * Declares managed bindings for a native COM rendering library: ComImport interfaces and creatable
 * coclasses whose members are extern InternalCall stubs with no managed body, so the runtime
 * forwards each call to the native object registered under the type's Guid. Marshalling attributes
 * decide how each argument crosses the boundary: strings as BSTR, object values as VARIANT, and
 * symbols, displays and labels as COM interface pointers. Indexed properties, which C# cannot
 * declare, appear as get_/set_ method pairs sharing one DispId. The enums at the end number their
 * members implicitly from zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SGRender
{
    /// <summary>
    /// Dispatch-only interface: InterfaceIsIDispatch means its members are matched by DispId
    /// through IDispatch::Invoke rather than by vtable position, so DispId 1 is what identifies
    /// StartingDraw and must stay as it is.
    /// </summary>
    [ComImport, Guid("2F1DA5D5-DBF6-47F9-A3AF-3596FAD2FB39"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDisplayEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void StartingDraw();
    }

    /// <summary>
    /// Same parameterless void shape as StartingDraw; ComVisible(false) keeps the delegate out of
    /// anything this assembly exposes to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDisplayEvents_StartingDrawEventHandler();

    /// <summary>
    /// Constructing this class with new asks COM to create the object registered under its Guid;
    /// ClassInterfaceType.None means no class interface is generated, so COM sees the object only
    /// through SGCore.ILabelPlacer and LabelPlacer.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1E0F56AE-EE5B-4242-A30A-7EBC1A87AB10")]
    public class LabelPlacerClass : SGCore.ILabelPlacer, LabelPlacer
    {
        /// <summary>
        /// Display crosses as an interface pointer; like every extern member here, the call has no
        /// managed body and runs entirely in the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initial([In, MarshalAs(UnmanagedType.Interface)] SGCore.IDisplay Display);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Deposit([In, MarshalAs(UnmanagedType.Interface)] SGCore.ILabel Label);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Flush();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_LabelRegion();
    }

    /// <summary>
    /// Dual interface without an InterfaceType attribute, which the runtime also treats as dual:
    /// early-bound calls use vtable slots in declaration order, late-bound calls use the DispIds,
    /// so neither the order nor the ids can change without breaking calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("22CDD6D9-92FC-4141-98CF-FADB23992C31")]
    public interface ISimpleFeatureAnnotator2 : ISimpleFeatureAnnotator
    {
        /// <summary>
        /// Getter and setter share DispId 0x60020000; IDispatch tells them apart by invoke kind,
        /// property get versus property put, and the string crosses as a BSTR both ways.
        /// </summary>
        [DispId(0x60020000)]
        string FieldName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60020002)]
        SGCore.ITextSymbol TextSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The bool properties carry no MarshalAs, so they use the runtime's default bool
        /// marshalling for COM interface members, which is VARIANT_BOOL.
        /// </summary>
        [DispId(0x60020004)]
        bool AllowDuplicate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020004)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020004)]
            [param: In]
            set;
        }

        [DispId(0x60020006)]
        bool AllowOverlap
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020006)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020006)]
            [param: In]
            set;
        }

        [DispId(0x60020008)]
        double MaximumScale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            [param: In]
            set;
        }

        [DispId(0x6002000a)]
        double MinimumScale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000a)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000a)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only here: only a getter is declared, so callers cannot assign the count directly.
        /// </summary>
        [DispId(0x6002000c)]
        int AlignmentCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000c)]
            get;
        }

        /// <summary>
        /// Aligns marshals as a pointer to a single int, and the marshaller sends no length, so any
        /// count the native side uses must come from Count; to pass several values, give a ref to
        /// the first element of an int array with at least Count elements, for example three
        /// elements when Count is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000d)]
        void GetAlignments([In] int Count, [In, Out] ref int Aligns);
        /// <summary>
        /// Same pointer-plus-Count shape as GetAlignments, but Aligns is marked In only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000e)]
        void PutAlignments([In] int Count, [In] ref int Aligns);

        /// <summary>
        /// XOffset and YOffset are the only members of this interface with 0x6003 DispIds; every
        /// other member above carries a 0x6002 id.
        /// </summary>
        [DispId(0x60030000)]
        double XOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [param: In]
            set;
        }

        [DispId(0x60030002)]
        double YOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Members inherited from IMultiSymbolRenderer are repeated with new because the runtime lays
    /// out a ComImport interface's slots only from the members it declares itself; the repeats and
    /// the members after them must stay in the native order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("155BBEA5-6B49-42E3-A6DC-E7D91AB992C9")]
    public interface ISimpleUniqueRenderer : IMultiSymbolRenderer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        new void RemoveAllSymbols();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        new void RemoveSymbol([In] int Index);

        /// <summary>
        /// Symbols is an indexed property, so both accessors take Index and share DispId
        /// 0x6002000b.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new SGCore.ISymbol get_Symbols([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000b)]
        new void set_Symbols([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol pVal);

        /// <summary>
        /// Values cross as VARIANTs because object is marshalled with UnmanagedType.Struct: a boxed
        /// 5 arrives as VT_I4 while 5.0 arrives as VT_R8, so the two reach the native side as
        /// different VARIANT types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Values([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        void set_Values([In] int Index, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        void AddValue([In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol Symbol);
        /// <summary>
        /// Value uses the same VARIANT marshalling as in AddValue, so a key boxed as a different
        /// CLR type from the one added arrives with a different VARIANT type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030005)]
        int ValueIndex([In, MarshalAs(UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Creatable coclass; GetAlignments and PutAlignments here keep the same DispIds they have in
    /// ISimpleFeatureAnnotator2.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("72E6015D-F87D-42E4-BC2E-223B9FEB005B"), ClassInterface(ClassInterfaceType.None)]
    public class SimpleFeatureAnnotatorClass : ISimpleFeatureAnnotator, SimpleFeatureAnnotator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        public virtual extern void GetAlignments([In] int Count, [In, Out] ref int Aligns);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        public virtual extern void PutAlignments([In] int Count, [In] ref int Aligns);
    }

    /// <summary>
    /// Each member repeats the DispId of its ISimpleUniqueRenderer counterpart, so early-bound and
    /// late-bound calls made through the class reach the same native method.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0B5B98B9-9ADF-4B8A-AD92-BE17267D5E34")]
    public class SimpleUniqueRendererClass : ISimpleUniqueRenderer, SimpleUniqueRenderer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void RemoveAllSymbols();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        public virtual extern void RemoveSymbol([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SGCore.ISymbol get_Symbols([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void set_Symbols([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Values([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void set_Values([In] int Index, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void AddValue([In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol Symbol);

        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ValueIndex([In, MarshalAs(UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Property accessors of SGCore.IScreenDisplay appear as get_/set_ methods, and the device
    /// context and window handles cross as 32-bit ints.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("F405E202-20B0-42BA-9A4E-4789A76F1AA5"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ScreenDisplayClass : SGCore.IScreenDisplay, ScreenDisplay
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_hDC();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SGCore.IDisplayTransformation get_DisplayTransformation();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayTransformation([In, MarshalAs(UnmanagedType.Interface)] SGCore.IDisplayTransformation pVal);
        /// <summary>
        /// DrawExtent is passed by ref, so the tagSGRect goes to the native side as a pointer
        /// rather than by value; DrawCache passes its Extent the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartDrawing([In] int hDC, [In] ref SGCore.tagSGRect DrawExtent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FinishDrawing();
        /// <summary>
        /// OLE_COLOR is carried in a uint; for a plain RGB color the low byte is red, the next
        /// green and the next blue, so 0x000000FF is pure red and 0x00FF0000 is pure blue.
        /// </summary>
        [return: ComAliasName("stdole.OLE_COLOR")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint get_BackgroundColor();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_BackgroundColor([In, ComAliasName("stdole.OLE_COLOR")] uint pVal);
        /// <summary>
        /// The SGORasterOP enum crosses as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SGCore.SGORasterOP get_ROP2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ROP2([In] SGCore.SGORasterOP pVal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SGCore.ILabelPlacer get_LabelPlacer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LabelPlacer([In, MarshalAs(UnmanagedType.Interface)] SGCore.ILabelPlacer pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_hWnd();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_hWnd([In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartRecording();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FinishRecording();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawCache([In] int hDC, [In] ref SGCore.tagSGRect Extent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Invalidate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsCacheDirty();
    }

    /// <summary>
    /// A null C# string for Caption or SymbolTag marshals as a null BSTR, and hWndParent is a
    /// window handle sent as an int.
    /// </summary>
    [ComImport, Guid("14BF8526-8FE6-4E83-80BE-92F0B5376813"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISymbolDialog
    {
        [DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        SGCore.ISymbol DoModal([In] int hWndParent, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.BStr)] string SymbolTag, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol pSymbol);
    }

    /// <summary>
    /// Same symbol members and DispIds as SimpleUniqueRendererClass, but its entries are keyed by
    /// Breaks, an indexed VARIANT property exposed as get_/set_Breaks on DispId 0x60030002, with
    /// AddBreak and BreakIndex in place of AddValue and ValueIndex.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("05C74CD9-CDDD-4D89-95BD-234C11673C81"), ClassInterface(ClassInterfaceType.None)]
    public class SimpleClassRendererClass : ISimpleClassRenderer, SimpleClassRenderer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void RemoveAllSymbols();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        public virtual extern void RemoveSymbol([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SGCore.ISymbol get_Symbols([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void set_Symbols([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Breaks([In] int Index);

        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Breaks([In] int Index, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void AddBreak([In, MarshalAs(UnmanagedType.Struct)] object Break, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol Symbol);

        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BreakIndex([In, MarshalAs(UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Creatable coclass reached through ISymbolDialog; DoModal keeps DispId 0x60020000 to match
    /// the interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("06811EBE-D059-48F1-A3AA-2204021BD7CD")]
    public class SymbolDialogClass : ISymbolDialog, SymbolDialog
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern SGCore.ISymbol DoModal([In] int hWndParent, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In, MarshalAs(UnmanagedType.BStr)] string SymbolTag, [In, MarshalAs(UnmanagedType.Interface)] SGCore.ISymbol pSymbol);
    }

    /// <summary>
    /// None of these enums assigns explicit values, so each member's value is its position counted
    /// from 0: AlongByWord is 0 and AlongByCharacter is 1.
    /// </summary>
    public enum SGOLineAnnotationAlongType
    {
        SGO_LAAT_AlongByWord,
        SGO_LAAT_AlongByCharacter
    }

    /// <summary>
    /// Horizontal is 0, Vertical 1, Parallel 2 and Perpendicular 3.
    /// </summary>
    public enum SGOLineAnnotationAngle
    {
        SGO_LAA_Horizontal,
        SGO_LAA_Vertical,
        SGO_LAA_Parallel,
        SGO_LAA_Perpendicular
    }

    public enum SGOLineAnnotationOrientation
    {
        SGO_LAO_LineOrientation,
        SGO_LAO_ViewOrientation
    }

    /// <summary>
    /// Center is 0, so a default-initialized field of this type reads as SGO_LAP_Center.
    /// </summary>
    public enum SGOLineAnnotationPosition
    {
        SGO_LAP_Center,
        SGO_LAP_Above,
        SGO_LAP_Below
    }

    /// <summary>
    /// Solid is 0, Null 1 and DiagonalCross 7; inserting or reordering a member shifts the value of
    /// every member after it.
    /// </summary>
    public enum SGOSimpleFillStyle
    {
        SGO_SFS_Solid,
        SGO_SFS_Null,
        SGO_SFS_Horizontal,
        SGO_SFS_Vertical,
        SGO_SFS_ForwardDiagonal,
        SGO_SFS_BackwardDiagonal,
        SGO_SFS_Cross,
        SGO_SFS_DiagonalCross
    }

    /// <summary>
    /// Null is last here with value 5, while in SGOSimpleFillStyle it is 1, so casting Null from
    /// one enum to the other does not give Null.
    /// </summary>
    public enum SGOSimpleLineStyle
    {
        SGO_SLS_Solid,
        SGO_SLS_Dash,
        SGO_SLS_Dot,
        SGO_SLS_DashDot,
        SGO_SLS_DashDotDot,
        SGO_SLS_Null
    }

    /// <summary>
    /// Circle is 0 and DiagonalCross is 4; a default-initialized field reads as SGO_SPS_Circle.
    /// </summary>
    public enum SGOSimplePointStyle
    {
        SGO_SPS_Circle,
        SGO_SPS_Square,
        SGO_SPS_Triangle,
        SGO_SPS_Cross,
        SGO_SPS_DiagonalCross
    }
}
