/*
 * Declares a trimmed set of Excel COM interop types: two enums of Excel constants and the
 * Interior, Name, Names, Range and _Worksheet interfaces, each bound to its COM interface by GUID
 * and to its members by DispId. A caller usually starts from a _Worksheet and reaches Range
 * objects through Cells, Range or get_Range. From a Range it moves on through get_End,
 * SpecialCells, Rows or the indexer. It then reads or writes cell data through Value, Value2,
 * Formula or Text, and reaches the fill colour through Interior. Properties typed object or
 * dynamic are marshalled as VARIANTs (UnmanagedType.Struct), strings as BSTRs and object
 * references as interface pointers.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;

    /// <summary>
    /// Passed to Range.SpecialCells. Each member carries an explicit value that is sent to Excel
    /// unchanged, so member order here means nothing, but the numbers must stay exactly as they
    /// are.
    /// </summary>
    public enum XlCellType
    {
        xlCellTypeBlanks = 4,
        xlCellTypeConstants = 2,
        xlCellTypeFormulas = -4123,
        xlCellTypeLastCell = 11,
        xlCellTypeComments = -4144,
        xlCellTypeVisible = 12,
        xlCellTypeAllFormatConditions = -4172,
        xlCellTypeSameFormatConditions = -4173,
        xlCellTypeAllValidation = -4174,
        xlCellTypeSameValidation = -4175
    }

    /// <summary>
    /// Passed to Range.get_End to choose the direction in which the edge of a data block is looked
    /// for.
    /// </summary>
    public enum XlDirection
    {
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
        xlUp = -4162
    }

    /// <summary>
    /// Late-bound (IDispatch) view of a range's fill, reached through Range.Interior; calls are
    /// dispatched by DispId, not by vtable slot.
    /// </summary>
    [Guid("00020870-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Interior
    {
        /// <summary>
        /// Typed object so it can carry any VARIANT that Excel sends back or accepts, not only an
        /// integer index.
        /// </summary>
        [DispId(0x61)]
        object ColorIndex
        {
            [DispId(0x61)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x61)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// DefaultMember maps _Default (DispId 0) as the default property, so the object's default
    /// value is that string.
    /// </summary>
    [ComImport, Guid("000208B9-0000-0000-C000-000000000046"), DefaultMember("_Default"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Name
    {
        [DispId(0)]
        string _Default
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(110)]
        string Name
        {
            [DispId(110)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(110)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Implementing IEnumerable lets callers walk the collection's Name objects with foreach.
    /// </summary>
    [DefaultMember("_Default"), Guid("000208B8-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface Names : IEnumerable
    {
        /// <summary>
        /// All arguments are optional; C# callers of a ComImport interface may omit them, and
        /// omitted ones are passed as missing values, so Excel applies its own defaults.
        /// </summary>
        [DispId(0xb5)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Name Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Name, [MarshalAs(UnmanagedType.Struct), In, Optional] object RefersTo, [Optional, MarshalAs(UnmanagedType.Struct), In] object Visible, [Optional, In, MarshalAs(UnmanagedType.Struct)] object MacroType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ShortcutKey, [Optional, MarshalAs(UnmanagedType.Struct), In] object Category, [Optional, MarshalAs(UnmanagedType.Struct), In] object NameLocal, [Optional, MarshalAs(UnmanagedType.Struct), In] object RefersToLocal, [Optional, MarshalAs(UnmanagedType.Struct), In] object CategoryLocal, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefersToR1C1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefersToR1C1Local);
        /// <summary>
        /// DispId 0 makes this the default member; a name is looked up by any one of Index,
        /// IndexLocal or RefersTo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Name _Default([MarshalAs(UnmanagedType.Struct), Optional, In] object Index, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IndexLocal, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RefersTo);
    }

    /// <summary>
    /// Late-bound range interface. Most members that return another range hand back a new Range
    /// object, so navigation calls can be chained.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020846-0000-0000-C000-000000000046"), ComImport]
    public interface Range : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x117)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Calculate();

        [DispId(240)]
        int Column
        {
            [DispId(240), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(0x76)]
        int Count
        {
            [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Default indexer (DispId 0) taking a row and an optional column; it returns dynamic, so
        /// members used on the result are resolved only at run time.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        dynamic this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Accessor of the parameterised End property, marked SpecialName; it returns the cell at
        /// the edge of the region in the given XlDirection.
        /// </summary>
        [SpecialName, DispId(500), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_End([In] XlDirection Direction);

        [DispId(0x105)]
        dynamic Formula
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x105)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x105), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(0x81)]
        Interior Interior
        {
            [DispId(0x81), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(110)]
        dynamic Name
        {
            [DispId(110), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(110), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Cell1 alone names the range; with Cell2 the range spans from Cell1 to Cell2.
        /// </summary>
        [DispId(0xc5), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Range([In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2);

        [DispId(0x101)]
        int Row
        {
            [DispId(0x101), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(0x102)]
        Range Rows
        {
            [DispId(0x102), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the cells of this range that match Type; Value narrows some types further.
        /// </summary>
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range SpecialCells([In] XlCellType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// The displayed, formatted text of the cell, as opposed to Value or Value2.
        /// </summary>
        [DispId(0x8a)]
        object Text
        {
            [DispId(0x8a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Value as an accessor pair: the first argument selects the data type and the value to
        /// write comes second in set_Value, so that order must be kept when calling set_Value
        /// directly.
        /// </summary>
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([MarshalAs(UnmanagedType.Struct), Optional, In] object RangeValueDataType);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        void set_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [MarshalAs(UnmanagedType.Struct), Optional, In] object p1);

        /// <summary>
        /// Raw value without currency or date conversion; dates come back as doubles.
        /// </summary>
        /// <summary>get_Value and set_Value without their first argument.</summary>
        dynamic Value { get; set; }

        /// <summary>
        /// Value2 has its own DispId and, unlike get_Value/set_Value, takes no type-selector
        /// argument.
        /// </summary>
        [DispId(0x56c)]
        object Value2
        {
            [DispId(0x56c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x56c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// No InterfaceType attribute, so ComImport treats it as a dual interface. Its accessors lack
    /// PreserveSig, so a failing HRESULT is raised as an exception.
    /// </summary>
    [Guid("000208D8-0000-0000-C000-000000000046"), ComImport]
    public interface _Worksheet
    {
        [DispId(110)]
        string Name
        {
            [DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A Range covering every cell of the sheet, typically narrowed with the indexer or
        /// SpecialCells.
        /// </summary>
        [DispId(0xee)]
        Range Cells
        {
            [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The sheet's Names collection, which is enumerable and has an Add method.
        /// </summary>
        [DispId(0x1ba)]
        Names Names
        {
            [DispId(0x1ba), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Same DispId as Range.get_Range; Cell2 is optional here too.
        /// </summary>
        [DispId(0xc5)]
        Range get_Range([In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2);

        /// <summary>The indexed form: Range[Cell1, Cell2].</summary>
        dynamic Range { get; }
    }
}
