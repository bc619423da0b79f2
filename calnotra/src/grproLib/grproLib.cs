/*
 * Declares COM interop interfaces and event delegates for grproLib so managed code can build and
 * fill report objects through COM calls. The attributes do the binding: Guid gives each
 * interface's COM identity, DispId numbers each member for the dispatch interface, and MarshalAs
 * sets how values cross the boundary. TypeIdentifier marks them as embedded equivalent types,
 * matched across assemblies by GUID or by scope and name rather than by assembly. A typical path
 * adds a control through IGRControls.Add, reaches its typed view through IGRControl, and feeds
 * data through IGRRecordset fields.
 */
namespace grproLib
{
    using grproLib;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    [ComImport, Guid("07120975-B963-4F75-9B4D-0AC979FEBB5D"), TypeIdentifier]
    public interface IGRControl : IGRObject
    {
        /// <summary>
        /// Each As property returns a different interface for the same control, so callers pick the
        /// one matching the GRControlType they passed to Add.
        /// </summary>
        IGRStaticBox AsStaticBox { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x20)] get; }
        IGRSystemVarBox AsSystemVarBox { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x22)] get; }
        IGRSubReport AsSubReport { [return: MarshalAs(UnmanagedType.Interface)] [DispId(40)] get; }
    }

    [Guid("48636E6A-758E-46C0-B37A-C2A2CAC9469A"), ComImport, TypeIdentifier, DefaultMember("Item")]
    public interface IGRControls : IEnumerable
    {
        /// <summary>
        /// Add returns only the generic IGRControl, so setting text, font or position requires
        /// going through one of its As properties first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(2)]
        IGRControl Add([In] GRControlType ControlType);
    }

    [Guid("04CEA260-DD00-4954-A81F-F0A201343CB9"), ComImport, TypeIdentifier]
    public interface IGRField : IGRObject
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1)] set; }
        /// <summary>
        /// Struct marshalling sends the value as a VARIANT, so a boxed int, string or date crosses
        /// as its VARIANT equivalent.
        /// </summary>
        object Value { [return: MarshalAs(UnmanagedType.Struct)] [DispId(5)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(5)] set; }
    }

    [ComImport, DefaultMember("Item"), Guid("F00CE27D-D1E3-4EF6-9877-BF3233EBF551"), TypeIdentifier]
    public interface IGRFields : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum member, and the custom marshaler wraps the
        /// returned enumerator as an IEnumerator so foreach works over the fields; new hides the
        /// inherited IEnumerable method with this marshalled one.
        /// </summary>
        [DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        int Count { [DispId(1)] get; }
    }

    [ComImport, TypeIdentifier, Guid("D4708B2F-DC00-4EF6-9559-A5DD9E86047C")]
    public interface IGRFont
    {
        float Point { [DispId(4)] get; [param: In] [DispId(4)] set; }
        bool Bold { [DispId(7)] get; [param: In] [DispId(7)] set; }
    }

    [Guid("93CD76F7-5439-437F-8FA5-A650F2CA773C"), ComImport, TypeIdentifier]
    public interface IGRRecordset : IGRObject
    {
        IGRFields Fields { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1)] get; }
        /// <summary>
        /// Strings in this interface cross as BSTRs, which COM allocates and frees, so managed
        /// callers pass plain strings.
        /// </summary>
        string ConnectionString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2)] set; }
        string QuerySQL { [return: MarshalAs(UnmanagedType.BStr)] [DispId(3)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(3)] set; }
        int RecordCount { [DispId(5)] get; }

        [DispId(30)]
        void Append();
        [DispId(0x21)]
        void Post();
        /// <summary>
        /// The field type is set once when the field is created, and the returned IGRField is used
        /// afterwards to read or assign its Value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x2c)]
        IGRField AddField([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] GRFieldType FieldType);
        [DispId(0x2d)]
        void RemoveAllFields();
    }

    [ComImport, TypeIdentifier, Guid("F82DF93F-5FF2-40A6-B50B-016666EC08CA")]
    public interface IGRReportHeader : IGRSection, IGRObject
    {
        IGRControls Controls { [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        double Height { [DispId(4)] get; [param: In] [DispId(4)] set; }
    }

    [TypeIdentifier, Guid("B4AF4881-7230-4AE0-8D3A-02F96F339454"), ComImport]
    public interface IGRStaticBox : IGRTextBox, IGRControl, IGRObject
    {
        IGRFont Font { [return: MarshalAs(UnmanagedType.Interface)] [DispId(4)] get; }
        double Top { [DispId(9)] get; [param: In] [DispId(9)] set; }
        double Width { [DispId(10)] get; [param: In] [DispId(10)] set; }
        double Height { [DispId(11)] get; [param: In] [DispId(11)] set; }
        GRCenterStyle Center { [DispId(14)] get; [param: In] [DispId(14)] set; }
        GRTextAlign TextAlign { [DispId(0x6a)] get; [param: In] [DispId(0x6a)] set; }
        /// <summary>
        /// This DispId matches SystemVar's on IGRSystemVarBox; dispatch ids are scoped per
        /// interface, so equal numbers on different interfaces do not clash.
        /// </summary>
        string Text { [return: MarshalAs(UnmanagedType.BStr)] [DispId(200)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(200)] set; }
    }

    [ComImport, TypeIdentifier, Guid("CDAA7F5B-E100-49B7-93F2-6B66FC93BE55")]
    public interface IGRSubReport : IGRControl, IGRObject
    {
        GridppReport Report { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x65)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x65)] set; }
    }

    [TypeIdentifier, Guid("28845384-ED9F-4D2E-986E-D52AC37A108F"), ComImport]
    public interface IGRSystemVarBox : IGRTextBox, IGRControl, IGRObject
    {
        double Left { [DispId(8)] get; [param: In] [DispId(8)] set; }
        double Top { [DispId(9)] get; [param: In] [DispId(9)] set; }
        double Width { [DispId(10)] get; [param: In] [DispId(10)] set; }
        double Height { [DispId(11)] get; [param: In] [DispId(11)] set; }
        GRCenterStyle Center { [DispId(14)] get; [param: In] [DispId(14)] set; }
        GRSystemVarType SystemVar { [DispId(200)] get; [param: In] [DispId(200)] set; }
    }

    /// <summary>
    /// The scope string and full name identify this delegate for type equivalence, so handlers
    /// built against another embedded copy of the same delegate stay interchangeable.
    /// </summary>
    [TypeIdentifier("715cbe0f-4f50-46ef-b009-caced3a5c868", "grproLib._IGridppReportEvents_FetchRecordEventHandler")]
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    [TypeIdentifier("715cbe0f-4f50-46ef-b009-caced3a5c868", "grproLib._IGridppReportEvents_ProcessBeginEventHandler")]
    public delegate void _IGridppReportEvents_ProcessBeginEventHandler();
}
