/*
 * Declares COM interop interfaces and enums that let managed code reach ADO objects through their
 * vtables. The construction interfaces read or replace the underlying IUnknown pointers behind a
 * command, connection, record, recordset or stream. Command15 and Command25 call command members,
 * and the enums supply typed integer values. The runtime implements every InternalCall member by
 * forwarding it to the COM object, so the member order inside each interface fixes its vtable
 * slots and must not change.
 */
using System;
using System.Runtime.InteropServices;
using ADODB;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ADODB
{
    [Guid("00000517-0000-0010-8000-00AA006D2EA4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FRestricted)]
    [ComImport]
    internal interface ADOCommandConstruction
    {
        /// <summary>
        /// Both accessors pass a raw IUnknown, and the getter is declared before the setter, which
        /// fixes their slot order.
        /// </summary>
        [DispId(1610678272)]
        object OLEDBCommand { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }
    }

    /// <summary>
    /// This interface repeats every member of ADOConnectionConstruction15 in the same order because
    /// COM interop does not carry a base interface's slots into a derived vtable. Dropping or
    /// reordering these members would send later calls to the wrong slots.
    /// </summary>
    [Guid("00000551-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FRestricted), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ADOConnectionConstruction : ADOConnectionConstruction15
    {
        [DispId(1610678272)]
        object DSO { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(1610678273)]
        object Session { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        /// <summary>
        /// The DSO and Session getters above are read-only, so this call is the only member here
        /// that sets the two pointers, and it sets both together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WrapDSOandSession([In] [MarshalAs(UnmanagedType.IUnknown)] object pDSO, [In] [MarshalAs(UnmanagedType.IUnknown)] object pSession);
    }

    [Guid("00000516-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FRestricted), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ADOConnectionConstruction15
    {
        [DispId(1610678272)]
        object DSO { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(1610678273)]
        object Session { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void WrapDSOandSession([In] [MarshalAs(UnmanagedType.IUnknown)] object pDSO, [In] [MarshalAs(UnmanagedType.IUnknown)] object pSession);
    }

    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this interface as dual, unlike the
    /// IUnknown-only construction interfaces above.
    /// </summary>
    [Guid("00000567-0000-0010-8000-00AA006D2EA4"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted)]
    internal interface ADORecordConstruction
    {
        [DispId(1610743808)]
        object Row { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }

        /// <summary>
        /// ParentRow has only a setter, so it takes a single slot after Row's getter and setter.
        /// </summary>
        [DispId(1610743810)]
        object ParentRow { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }
    }

    [Guid("00000283-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted), ComImport]
    internal interface ADORecordsetConstruction
    {
        [DispId(1610743808)]
        object Rowset { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }

        /// <summary>
        /// Chapter crosses as a 32-bit int. The ComAliasName only records the type library alias
        /// and does not change the marshalled size.
        /// </summary>
        [DispId(1610743810)]
        [ComAliasName("ADODB.ADO_LONGPTR")]
        int Chapter { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("ADODB.ADO_LONGPTR")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("ADODB.ADO_LONGPTR")] set; }

        [DispId(1610743812)]
        object RowPosition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }
    }

    [Guid("00000568-0000-0010-8000-00AA006D2EA4"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted)]
    internal interface ADOStreamConstruction
    {
        [DispId(1610743808)]
        object Stream { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.IUnknown)] set; }
    }

    /// <summary>
    /// Numbering starts at zero, so adRecalcUpFront is 0 and adRecalcAlways is 1.
    /// </summary>
    [Guid("00000554-0000-0010-8000-00AA006D2EA4")]
    internal enum ADCPROP_AUTORECALC_ENUM
    {
        adRecalcUpFront,
        adRecalcAlways
    }

    [Guid("0000054B-0000-0010-8000-00AA006D2EA4")]
    internal enum ADCPROP_ASYNCTHREADPRIORITY_ENUM
    {
        /// <summary>
        /// The explicit 1 shifts the members that follow, so adPriorityHighest is 5 and 0 names no
        /// member.
        /// </summary>
        adPriorityLowest = 1,
        adPriorityBelowNormal,
        adPriorityNormal,
        adPriorityAboveNormal,
        adPriorityHighest
    }

    [Guid("00000553-0000-0010-8000-00AA006D2EA4")]
    internal enum ADCPROP_UPDATERESYNC_ENUM
    {
        /// <summary>
        /// These values are bit flags: adResyncAll is 15, the OR of 1, 2, 4 and 8. For example, 2|8
        /// = 10 selects conflicts and inserts together.
        /// </summary>
        adResyncNone = 0,
        adResyncAutoIncrement = 1,
        adResyncConflicts = 2,
        adResyncUpdates = 4,
        adResyncInserts = 8,
        adResyncAll = 15
    }

    [Guid("0000054A-0000-0010-8000-00AA006D2EA4")]
    internal enum ADCPROP_UPDATECRITERIA_ENUM
    {
        /// <summary>
        /// These are ordinal values 0 to 3, not bits. OR-ing two of them yields another member
        /// rather than a combination, for example 1|2 = 3, which is adCriteriaTimeStamp.
        /// </summary>
        adCriteriaKey = 0,
        adCriteriaAllCols = 1,
        adCriteriaUpdCols = 2,
        adCriteriaTimeStamp = 3
    }

    [Guid("00000543-0000-0010-8000-00AA006D2EA4")]
    internal enum AffectEnum
    {
        adAffectCurrent = 1,
        adAffectGroup,
        /// <summary>
        /// TypeLibVar(64) is TypeLibVarFlags.FHidden, which hides adAffectAll in the type library
        /// while its value stays 3.
        /// </summary>
        [TypeLibVar(64)]
        adAffectAll,
        adAffectAllChapters
    }

    /// <summary>
    /// Unlike the other enums in this file, this one carries no Guid. Its values run 0, 1, 2.
    /// </summary>
    internal enum BookmarkEnum
    {
        adBookmarkCurrent,
        adBookmarkFirst,
        adBookmarkLast
    }

    [Guid("00000508-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [DefaultMember("Parameters")]
    internal interface Command15 : _ADO
    {
        /// <summary>
        /// SpecialName with the let_ prefix declares the by-value property put for DispId 1, and
        /// the argument is marshalled as a VARIANT.
        /// </summary>
        [DispId(1)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_ActiveConnection([In] [MarshalAs(UnmanagedType.Struct)] object ppvObject);

        /// <summary>
        /// RecordsAffected comes back as a VARIANT, and Parameters is passed by reference as a
        /// VARIANT. A caller that omits Options passes -1.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Recordset Execute([MarshalAs(UnmanagedType.Struct)] [Optional] out object RecordsAffected, [In] [MarshalAs(UnmanagedType.Struct)] [Optional] ref object Parameters, [In] int Options = -1);

        /// <summary>
        /// The returned pointer goes through the custom marshaler named by this string, which is
        /// looked up by name at run time, so renaming that type breaks this call without a compile
        /// error. Omitted arguments default to an empty name, adEmpty, adParamInput and size 0.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.ParameterToInternalParameterMarshaler")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Parameter CreateParameter([In] [Optional] [MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string Name, [In] [Optional] [DefaultParameterValue(DataTypeEnum.adEmpty)] DataTypeEnum Type, [In] [Optional] [DefaultParameterValue(ParameterDirectionEnum.adParamInput)] ParameterDirectionEnum Direction, [In] [Optional] [DefaultParameterValue(0)] [ComAliasName("ADODB.ADO_LONGPTR")] int Size, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Value);
    }

    [Guid("0000054E-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [DefaultMember("Parameters")]
    internal interface Command25 : Command15
    {
        /// <summary>
        /// Command25 repeats Command15's three members in identical order so that its leading slots
        /// match before Cancel is appended.
        /// </summary>
        [DispId(1)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_ActiveConnection([In] [MarshalAs(UnmanagedType.Struct)] object ppvObject);

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Recordset Execute([MarshalAs(UnmanagedType.Struct)] [Optional] out object RecordsAffected, [In] [MarshalAs(UnmanagedType.Struct)] [Optional] ref object Parameters, [In] int Options = -1);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.ParameterToInternalParameterMarshaler")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Parameter CreateParameter([In] [Optional] [MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string Name, [In] [Optional] [DefaultParameterValue(DataTypeEnum.adEmpty)] DataTypeEnum Type, [In] [Optional] [DefaultParameterValue(ParameterDirectionEnum.adParamInput)] ParameterDirectionEnum Direction, [In] [Optional] [DefaultParameterValue(0)] [ComAliasName("ADODB.ADO_LONGPTR")] int Size, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// Cancel is the only member beyond those of Command15, and it occupies the slot after
        /// CreateParameter.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
    }
}
