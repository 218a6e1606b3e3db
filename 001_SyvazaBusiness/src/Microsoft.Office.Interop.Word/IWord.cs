/*
 * Declares COM interop interfaces for a part of Word's automation model: the documents collection,
 * fields, headers and footers, paragraphs, borders, table cells and bookmarks. Each interface is
 * marked ComImport with the GUID of the Word interface it stands for, so the runtime casts a live
 * Word object to it rather than to a managed type. Members carry InternalCall and have no managed
 * body; the runtime forwards each call to the COM object, and the DispId gives the dispatch ID of
 * the matching Word member. Callers can reach only the members declared here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Word = Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Word documents collection. DefaultMember("Item") names the member a default-indexer call
    /// resolves to.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("0002096C-0000-0000-C000-000000000046")]
    public interface Documents : IEnumerable
    {
        /// <summary>
        /// Creates a new document and returns it. Every argument is a VARIANT passed by reference;
        /// the Optional ones are commonly given Type.Missing to take Word's default.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Template, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Visible);
        /// <summary>
        /// Opens a file as a document. FileName is the one argument without Optional; the other
        /// fifteen are VARIANTs passed by reference, so even literal values must first be stored in
        /// object variables.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Open([In, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Revert, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
    }
    
    [ComImport, Guid("00020930-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface Fields : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned COM
        /// enumerator as a .NET IEnumerator, which is what lets foreach walk the fields.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    
    [ComImport, Guid("00020985-0000-0000-C000-000000000046"), DefaultMember("Range")]
    public interface HeaderFooter
    {
        /// <summary>
        /// DispId 0 is the COM default-value member, which matches DefaultMember("Range").
        /// </summary>
        [DispId(0)]
        Range Range { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport, Guid("00020984-0000-0000-C000-000000000046")]
    public interface HeadersFooters : IEnumerable
    {
        /// <summary>
        /// Indexed by the WdHeaderFooterIndex enum rather than a number. The indexer uses DispId 0
        /// even though this interface has no DefaultMember attribute.
        /// </summary>
        [DispId(0)]
        HeaderFooter this[[In] WdHeaderFooterIndex Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport, Guid("00020957-0000-0000-C000-000000000046"), DefaultMember("Range")]
    public interface Paragraph
    {
        [DispId(0)]
        Range Range { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport, Guid("0002093C-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// Read-write property; the setter takes its value through the In marshalling direction.
        /// </summary>
        [DispId(5)]
        bool Shadow { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
    
    [ComImport, Guid("0002094E-0000-0000-C000-000000000046"), DefaultMember("Range")]
    public interface Cell
    {
        [DispId(0)]
        Range Range { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Merges this cell with the cell passed as MergeTo. DispId 0xcc is decimal 204.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)]
        void Merge([In, MarshalAs(UnmanagedType.Interface)] Cell MergeTo);
    }
    
    [ComImport, Guid("0002094A-0000-0000-C000-000000000046")]
    public interface Cells : IEnumerable
    {
        /// <summary>
        /// Read-write vertical alignment, exposed on the cells collection rather than on a single
        /// Cell.
        /// </summary>
        [DispId(1104)]
        WdCellVerticalAlignment VerticalAlignment { [DispId(1104), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1104), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Returns one cell, selected by an integer index.
        /// </summary>
        [DispId(0)]
        Cell this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport, Guid("0002092F-0000-0000-C000-000000000046"), DefaultMember("Code")]
    public interface Field
    {
        /// <summary>
        /// The Range of the field code, also the default member. Unlike the other Range properties
        /// here, it has a setter that takes a Range interface.
        /// </summary>
        [DispId(0)]
        Range Code { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface)] [param: In] set; }

        /// <summary>
        /// Selects the field in Word, using DispId 65535.
        /// </summary>
        [DispId(65535), MethodImpl(MethodImplOptions.InternalCall)]
        void Select();
    }
    
    [ComImport, Guid("00020967-0000-0000-C000-000000000046")]
    public interface Bookmarks : IEnumerable
    {
        /// <summary>
        /// The index is marshalled as a VARIANT (UnmanagedType.Struct) rather than as a fixed type,
        /// so the caller decides which kind of key to pass.
        /// </summary>
        [DispId(0)]
        Bookmark this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport, DefaultMember("Name"), Guid("00020968-0000-0000-C000-000000000046")]
    public interface Bookmark
    {
        /// <summary>
        /// The bookmark's name, returned as a BSTR and marshalled to a .NET string. It is the
        /// interface's default member.
        /// </summary>
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
        /// <summary>
        /// The document range the bookmark covers, under DispId 1; DispId 0 belongs to Name here.
        /// </summary>
        [DispId(1)]
        Range Range { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
