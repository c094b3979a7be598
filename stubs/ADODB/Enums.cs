// Stand-in for Microsoft's ADO (COM): the enums, with only the members the code uses.
namespace ADODB
{
    public enum CursorTypeEnum
    {
        adOpenUnspecified = -1,
        adOpenKeyset = 1
    }

    public enum LockTypeEnum
    {
        adLockUnspecified = -1,
        adLockOptimistic = 3
    }

    public enum CommandTypeEnum
    {
        adCmdUnspecified = -1,
        adCmdText = 1,
        adCmdUnknown = 8
    }

    public enum ConnectModeEnum
    {
        adModeUnknown = 0,
        adModeShareDenyNone = 16
    }

    public enum SearchDirectionEnum
    {
        adSearchForward = 1
    }

    public enum ObjectStateEnum
    {
        adStateClosed = 0,
        adStateOpen = 1
    }

    public enum DataTypeEnum
    {
        adEmpty = 0,
        adSmallInt = 2,
        adInteger = 3,
        adSingle = 4,
        adDouble = 5,
        adCurrency = 6,
        adDate = 7,
        adBoolean = 11,
        adUnsignedTinyInt = 17,
        adGUID = 72,
        adWChar = 130,
        adNumeric = 131,
        adVarWChar = 202
    }

    public enum SchemaEnum
    {
        adSchemaColumns = 4,
        adSchemaTables = 20
    }

    public enum ParameterDirectionEnum
    {
        adParamInput = 1
    }

    /// <summary>
    /// These four enums are empty here, unlike ADO's (adStatusOK, adRsnAddNew, adTypeText, adCRLF
    /// and more); only 0 or a cast can give them a value.
    /// </summary>
    public enum EventStatusEnum
    {
    }

    public enum EventReasonEnum
    {
    }

    public enum StreamTypeEnum
    {
    }

    public enum LineSeparatorEnum
    {
    }

    public enum StreamOpenOptionsEnum
    {
        adOpenStreamUnspecified = -1
    }

    public enum SaveOptionsEnum
    {
        adSaveCreateNotExist = 1
    }

    public enum StreamWriteEnum
    {
        adWriteChar = 0
    }
}
