/*
 * Holds one snapshot of upload progress: bytes sent, total bytes, elapsed and remaining time,
 * speed and percent complete. The constructor stores its six arguments through the properties, and
 * each property simply passes a private field through, with no validation or calculation. Percent
 * and remaining time must come from the caller already computed. An exception during construction
 * is shown to the user via ErrorF instead of being propagated.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;

using DrataTec;
using DrataTec.Constants;
using DrataTec.Function;




namespace DrataTec.Components
{
    // ' Bestimmt die Anzahl gesendeter Bytes.
    // ' Bestimmt die Gesamtzahl der Bytes ab, die bei einem Upload übertragen werden.
    // ' Bestimmt die verstrichene Zeit.
    // ' Bestimmt die aktuelle Geschwindigkeit.
    // ' Bestimmt den Fortschrittprozentsatz ab.

    internal class UploadClientProgressChangedEventArgs
    {
        /// <summary>
        /// Each field starts at zero and is filled in by the constructor.
        /// </summary>
        private long _BytesSent;
        private long _TotalBytes;
        private int _TimeElapsed;
        /// <summary>
        /// Wider than its int property; the int setter is its only writer, so any stored value
        /// converts back to int without loss.
        /// </summary>
        private long _Speed;
        private int _TimeRemaining;
        private int _ProgressPercent;

        /// <summary>
        /// These strings identify the source of an error when the catch block below reports it.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "UpdateClientProgressChangedEventArgs";
        private const string cTitle = "MELNOLIO-EVRATIX";

        // ' Bestimmt die Anzahl gesendeter Bytes.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Anzahl gesendeter Bytes.")]
        public long BytesSent
        {
            // Listed under "Verhalten" and editable in a PropertyGrid because of the attributes
            // above; the value is stored unchecked, so it may exceed TotalBytes.
            get { return _BytesSent; }
            set { _BytesSent = value; }
        }

        // ' Bestimmt die Gesamtzahl der Bytes ab, die bei einem Upload übertragen werden.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Gesamtzahl der Bytes ab, die bei einem Upload übertragen werden.")]
        public long TotalBytes
        {
            get { return _TotalBytes; }
            set { _TotalBytes = value; }
        }

        // ' Bestimmt die verstrichene Zeit.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die verstrichene Zeit.")]
        public int TimeElapsed
        {
            get { return _TimeElapsed; }
            set { _TimeElapsed = value; }
        }

        // ' Bestimmt die aktuelle Geschwindigkeit.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die aktuelle Geschwindigkeit.")]
        public int Speed
        {
            // The checked conversion raises OverflowException only outside the int range, which
            // cannot happen while the int setter is the only writer; for example, 64000 set gives
            // 64000 read.
            get { return checked((int)_Speed); }
            set { _Speed = value; }
        }

        // ' Bestimmt die verbleibende Zeit.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Anzahl empfangener Bytes.")]
        public int TimeRemaining
        {
            get { return _TimeRemaining; }
            set { _TimeRemaining = value; }
        }

        // ' Bestimmt den Fortschrittprozentsatz ab.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt den Fortschrittprozentsatz ab.")]
        public int ProgressPercent
        {
            get { return _ProgressPercent; }
            set { _ProgressPercent = value; }
        }





        /// <summary>
        /// The parameter order puts TimeRemaining before Speed; callers that pass arguments by
        /// position must match this order, not the property order.
        /// </summary>
        public UploadClientProgressChangedEventArgs( long BytesSent
                                                   , long TotalBytes
                                                   , int TimeElapsed
                                                   , int TimeRemaining
                                                   , int Speed
                                                   , int ProgressPercent )
        {
            try
            {


                // Assigning through the setters rather than the fields keeps construction
                // consistent with later property writes.
                this.BytesSent = BytesSent;
                this.TotalBytes = TotalBytes;
                this.TimeElapsed = TimeElapsed;
                this.TimeRemaining = TimeRemaining;
                this.Speed = Speed;
                this.ProgressPercent = ProgressPercent;






            }
            catch (Exception ex)
            {
                // Reports the failure in a message box, naming the calling method found by
                // GetCalledMethod, and returns; any property not yet assigned remains zero.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                return;
            }
        }





    }   // ' End Class    






}       // ' End Namespace
