namespace mshtml
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// These declarations carry only the members the code calls. Each DispId and the member order
    /// must match the COM interface, or the calls reach the wrong slot: a _VtblGapN_M placeholder
    /// stands for the M slots before a member, and a property's put comes before its get.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange
    {
        void _VtblGap1_1(); // htmlText
        string text { [DispId(0x3ec)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; [DispId(0x3ec)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLSelectionObject
    {
        [DispId(0x3e9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();
    }

    [ComImport, Guid("626FC520-A41E-11CF-A731-00A0C9082637"), TypeIdentifier]
    public interface IHTMLDocument
    {
    }

    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), TypeIdentifier]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        void _VtblGap1_14(); // IHTMLDocument's Script, then all to designMode
        IHTMLSelectionObject selection { [DispId(0x3f9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
