/*
 * Forwards each RecordsetEvents callback to a matching delegate field, so a caller receives
 * recordset notifications by storing delegates on one instance. Every method checks its own field
 * and does nothing when that field is null, which means events with no handler are dropped. Status
 * and flag arguments that arrive by ref are passed to the delegate by ref, so any value the
 * handler writes is what the method's caller reads afterwards.
 */
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated for COM, so COM clients
    /// reach this object only through the RecordsetEvents interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class RecordsetEvents_SinkHelper : RecordsetEvents
    {
        /// <summary>
        /// The constructor sets this to 0, and no member of this class reads or changes it after
        /// that, so any other value it holds is written from outside through this public field.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There is one public delegate field per event, each null until it is assigned from
        /// outside. Assigning a new delegate replaces the previous one rather than adding to it.
        /// </summary>
        public RecordsetEvents_FetchCompleteEventHandler m_FetchCompleteDelegate;

        public RecordsetEvents_FetchProgressEventHandler m_FetchProgressDelegate;

        public RecordsetEvents_EndOfRecordsetEventHandler m_EndOfRecordsetDelegate;

        public RecordsetEvents_MoveCompleteEventHandler m_MoveCompleteDelegate;

        public RecordsetEvents_WillMoveEventHandler m_WillMoveDelegate;

        public RecordsetEvents_RecordsetChangeCompleteEventHandler m_RecordsetChangeCompleteDelegate;

        public RecordsetEvents_WillChangeRecordsetEventHandler m_WillChangeRecordsetDelegate;

        public RecordsetEvents_RecordChangeCompleteEventHandler m_RecordChangeCompleteDelegate;

        public RecordsetEvents_WillChangeRecordEventHandler m_WillChangeRecordDelegate;

        public RecordsetEvents_FieldChangeCompleteEventHandler m_FieldChangeCompleteDelegate;

        public RecordsetEvents_WillChangeFieldEventHandler m_WillChangeFieldDelegate;

        /// <summary>
        /// The error and recordset pass through unchanged, while A_2 goes by ref. If the handler
        /// sets A_2, the caller of FetchComplete reads back the new status; with no handler, A_2
        /// keeps its incoming value.
        /// </summary>
        public void FetchComplete(global::ADODB.Error A_1, ref global::ADODB.EventStatusEnum A_2, global::ADODB.Recordset A_3)
        {
            if (m_FetchCompleteDelegate != null)
            {
                m_FetchCompleteDelegate(A_1, ref A_2, A_3);
                return;
            }
        }

        public void FetchProgress(int A_1, int A_2, ref global::ADODB.EventStatusEnum A_3, global::ADODB.Recordset A_4)
        {
            if (m_FetchProgressDelegate != null)
            {
                m_FetchProgressDelegate(A_1, A_2, ref A_3, A_4);
                return;
            }
        }

        /// <summary>
        /// A_1 and A_2 are both ref, so the handler can change the bool as well as the status, and
        /// the caller sees both new values.
        /// </summary>
        public void EndOfRecordset(ref bool A_1, ref global::ADODB.EventStatusEnum A_2, global::ADODB.Recordset A_3)
        {
            if (m_EndOfRecordsetDelegate != null)
            {
                m_EndOfRecordsetDelegate(ref A_1, ref A_2, A_3);
                return;
            }
        }

        public void MoveComplete(global::ADODB.EventReasonEnum A_1, global::ADODB.Error A_2, ref global::ADODB.EventStatusEnum A_3, global::ADODB.Recordset A_4)
        {
            if (m_MoveCompleteDelegate != null)
            {
                m_MoveCompleteDelegate(A_1, A_2, ref A_3, A_4);
                return;
            }
        }

        public void WillMove(global::ADODB.EventReasonEnum A_1, ref global::ADODB.EventStatusEnum A_2, global::ADODB.Recordset A_3)
        {
            if (m_WillMoveDelegate != null)
            {
                m_WillMoveDelegate(A_1, ref A_2, A_3);
                return;
            }
        }

        public void RecordsetChangeComplete(global::ADODB.EventReasonEnum A_1, global::ADODB.Error A_2, ref global::ADODB.EventStatusEnum A_3, global::ADODB.Recordset A_4)
        {
            if (m_RecordsetChangeCompleteDelegate != null)
            {
                m_RecordsetChangeCompleteDelegate(A_1, A_2, ref A_3, A_4);
                return;
            }
        }

        public void WillChangeRecordset(global::ADODB.EventReasonEnum A_1, ref global::ADODB.EventStatusEnum A_2, global::ADODB.Recordset A_3)
        {
            if (m_WillChangeRecordsetDelegate != null)
            {
                m_WillChangeRecordsetDelegate(A_1, ref A_2, A_3);
                return;
            }
        }

        /// <summary>
        /// This uses the same forwarding as the others, with an extra int A_2 passed by value, so
        /// only A_4 can come back changed.
        /// </summary>
        public void RecordChangeComplete(global::ADODB.EventReasonEnum A_1, int A_2, global::ADODB.Error A_3, ref global::ADODB.EventStatusEnum A_4, global::ADODB.Recordset A_5)
        {
            if (m_RecordChangeCompleteDelegate != null)
            {
                m_RecordChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
                return;
            }
        }

        public void WillChangeRecord(global::ADODB.EventReasonEnum A_1, int A_2, ref global::ADODB.EventStatusEnum A_3, global::ADODB.Recordset A_4)
        {
            if (m_WillChangeRecordDelegate != null)
            {
                m_WillChangeRecordDelegate(A_1, A_2, ref A_3, A_4);
                return;
            }
        }

        public void FieldChangeComplete(int A_1, object A_2, global::ADODB.Error A_3, ref global::ADODB.EventStatusEnum A_4, global::ADODB.Recordset A_5)
        {
            if (m_FieldChangeCompleteDelegate != null)
            {
                m_FieldChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
                return;
            }
        }

        public void WillChangeField(int A_1, object A_2, ref global::ADODB.EventStatusEnum A_3, global::ADODB.Recordset A_4)
        {
            if (m_WillChangeFieldDelegate != null)
            {
                m_WillChangeFieldDelegate(A_1, A_2, ref A_3, A_4);
                return;
            }
        }

        /// <summary>
        /// Each field is set explicitly to its default, so every event method is a no-op until
        /// delegates are assigned.
        /// </summary>
        internal RecordsetEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FetchCompleteDelegate = null;
            m_FetchProgressDelegate = null;
            m_EndOfRecordsetDelegate = null;
            m_MoveCompleteDelegate = null;
            m_WillMoveDelegate = null;
            m_RecordsetChangeCompleteDelegate = null;
            m_WillChangeRecordsetDelegate = null;
            m_RecordChangeCompleteDelegate = null;
            m_WillChangeRecordDelegate = null;
            m_FieldChangeCompleteDelegate = null;
            m_WillChangeFieldDelegate = null;
        }
    }
}
