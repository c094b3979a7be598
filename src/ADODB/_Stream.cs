/*
 * Exposes an ADO Stream object to managed code as an imported COM interface, with one member for
 * each dispatch ID from 1 to 21. Properties carry the stream's size, position, type, line
 * separator, state, mode and charset, and methods read, write, open, close, copy, save and load
 * it. Strings cross as BSTRs and untyped buffers as VARIANTs, while the two ADO_LONGPTR values
 * travel as 32-bit ints.
 */
using System;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats the interface as dual and
    /// early-bound calls use vtable slots in declaration order; moving or dropping a member shifts
    /// every slot after it.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("00000565-0000-0010-8000-00AA006D2EA4")]
    internal interface _Stream
    {
        /// <summary>
        /// ComAliasName only records the COM type name; the value is marshalled as the declared
        /// 32-bit int, as is Position below.
        /// </summary>
        [DispId(1)]
        [ComAliasName("ADODB.ADO_LONGPTR")]
        int Size
        {
            [DispId(1)]
            [return: ComAliasName("ADODB.ADO_LONGPTR")]
            get;
        }

        [DispId(2)]
        bool EOS
        {
            [DispId(2)]
            get;
        }

        [DispId(3)]
        [ComAliasName("ADODB.ADO_LONGPTR")]
        int Position
        {
            [DispId(3)]
            [return: ComAliasName("ADODB.ADO_LONGPTR")]
            get;
            [DispId(3)]
            [param: In]
            [param: ComAliasName("ADODB.ADO_LONGPTR")]
            set;
        }

        [DispId(4)]
        StreamTypeEnum Type
        {
            [DispId(4)]
            get;
            [DispId(4)]
            set;
        }

        [DispId(5)]
        LineSeparatorEnum LineSeparator
        {
            [DispId(5)]
            get;
            [DispId(5)]
            set;
        }

        [DispId(6)]
        ObjectStateEnum State
        {
            [DispId(6)]
            get;
        }

        [DispId(7)]
        ConnectModeEnum Mode
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }

        [DispId(8)]
        string Charset
        {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns the bytes read as a VARIANT unpacked to object; the default of -1 is passed
        /// through unchanged for the COM side to interpret.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Read(int NumBytes = -1);

        /// <summary>
        /// Source is an optional VARIANT; Mode and Options default to their unspecified enum
        /// members and the credentials to empty BSTRs.
        /// </summary>
        [DispId(10)]
        void Open([Optional] [MarshalAs(UnmanagedType.Struct)] object Source, ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, StreamOpenOptionsEnum Options = StreamOpenOptionsEnum.adOpenStreamUnspecified, [MarshalAs(UnmanagedType.BStr)] string UserName = "", [MarshalAs(UnmanagedType.BStr)] string Password = "");

        [DispId(11)]
        void Close();

        [DispId(12)]
        void SkipLine();

        [DispId(13)]
        void Write([MarshalAs(UnmanagedType.Struct)] object Buffer);

        [DispId(14)]
        void SetEOS();

        [DispId(15)]
        void CopyTo([MarshalAs(UnmanagedType.Interface)] Stream DestStream, [In] [ComAliasName("ADODB.ADO_LONGPTR")] int CharNumber = -1);

        [DispId(16)]
        void Flush();

        [DispId(17)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr)] string FileName, SaveOptionsEnum Options = SaveOptionsEnum.adSaveCreateNotExist);

        [DispId(18)]
        void LoadFromFile([MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Text counterpart of Read, returning a BSTR; like Read and CopyTo, its count defaults to
        /// -1.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadText(int NumChars = -1);

        [DispId(20)]
        void WriteText([MarshalAs(UnmanagedType.BStr)] string Data, StreamWriteEnum Options = StreamWriteEnum.adWriteChar);

        [DispId(21)]
        void Cancel();
    }
}
