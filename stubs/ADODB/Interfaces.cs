// Stand-in for Microsoft's ADO (COM): the interfaces, event delegates and the Error type that the
// fragments in src/ADODB name. Nothing raises these events here.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DrataTec")]

namespace ADODB
{
    internal interface _ADO
    {
    }

    /// <summary>
    /// Stream is an empty internal interface here, while ADO's Stream object has Open, Read, Write,
    /// SaveToFile and more.
    /// </summary>
    internal interface Stream : _Stream
    {
    }

    /// <summary>
    /// Error has no members here, unlike ADO's Error with Number, Description, Source, SQLState and
    /// NativeError.
    /// </summary>
    public class Error
    {
    }

    /// <summary>
    /// _Recordset declares only Find, Update and Clone here; ADO's interface also has Open, Close,
    /// MoveNext, Fields and many more.
    /// </summary>
    public interface _Recordset
    {
        void Find(string Criteria, int SkipRecords = 0, SearchDirectionEnum SearchDirection = SearchDirectionEnum.adSearchForward, object Start = null);

        void Update(object Fields = null, object Values = null);

        Recordset Clone(LockTypeEnum LockType = LockTypeEnum.adLockUnspecified);
    }

    internal interface RecordsetEvents
    {
        void FetchComplete(Error A_1, ref EventStatusEnum A_2, Recordset A_3);
        void FetchProgress(int A_1, int A_2, ref EventStatusEnum A_3, Recordset A_4);
        void EndOfRecordset(ref bool A_1, ref EventStatusEnum A_2, Recordset A_3);
        void MoveComplete(EventReasonEnum A_1, Error A_2, ref EventStatusEnum A_3, Recordset A_4);
        void WillMove(EventReasonEnum A_1, ref EventStatusEnum A_2, Recordset A_3);
        void RecordsetChangeComplete(EventReasonEnum A_1, Error A_2, ref EventStatusEnum A_3, Recordset A_4);
        void WillChangeRecordset(EventReasonEnum A_1, ref EventStatusEnum A_2, Recordset A_3);
        void RecordChangeComplete(EventReasonEnum A_1, int A_2, Error A_3, ref EventStatusEnum A_4, Recordset A_5);
        void WillChangeRecord(EventReasonEnum A_1, int A_2, ref EventStatusEnum A_3, Recordset A_4);
        void FieldChangeComplete(int A_1, object A_2, Error A_3, ref EventStatusEnum A_4, Recordset A_5);
        void WillChangeField(int A_1, object A_2, ref EventStatusEnum A_3, Recordset A_4);
    }

    public delegate void RecordsetEvents_FetchCompleteEventHandler(Error pError, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_FetchProgressEventHandler(int Progress, int MaxProgress, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_EndOfRecordsetEventHandler(ref bool fMoreData, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_MoveCompleteEventHandler(EventReasonEnum adReason, Error pError, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_WillMoveEventHandler(EventReasonEnum adReason, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_RecordsetChangeCompleteEventHandler(EventReasonEnum adReason, Error pError, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_WillChangeRecordsetEventHandler(EventReasonEnum adReason, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_RecordChangeCompleteEventHandler(EventReasonEnum adReason, int cRecords, Error pError, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_WillChangeRecordEventHandler(EventReasonEnum adReason, int cRecords, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_FieldChangeCompleteEventHandler(int cFields, object Fields, Error pError, ref EventStatusEnum adStatus, Recordset pRecordset);
    public delegate void RecordsetEvents_WillChangeFieldEventHandler(int cFields, object Fields, ref EventStatusEnum adStatus, Recordset pRecordset);
}
