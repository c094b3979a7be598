/*
 * Holds one snapshot of download progress: bytes received, total bytes, elapsed and remaining
 * time, speed and percent complete. The constructor copies its six arguments into the properties,
 * and each property only reads or writes a private field, with no checks and no derived values.
 * The caller therefore has to compute the percentage and the remaining time itself. Any exception
 * during construction is reported through ErrorF rather than passed to the caller.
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
	// ' Bestimmt die Anzahl empfangener Bytes.
	// ' Bestimmt die Gesamtzahl der Bytes ab, die bei einem Download übertragen werden.
	// ' Bestimmt die verstrichene Zeit.
	// ' Bestimmt die aktuelle Geschwindigkeit.
	// ' Bestimmt den Fortschrittprozentsatz ab.

	internal class DownloadClientProgressChangedEventArgs
	{
        /// <summary>
        /// Backing fields for the properties below; each stays zero until the constructor assigns
        /// it.
        /// </summary>
        private long _BytesReceived;
        private long _TotalBytes;
        private int _TimeElapsed;
        /// <summary>
        /// Kept as long although the Speed property is int; the int setter is the only writer, so
        /// the stored value always fits back into an int.
        /// </summary>
        private long _Speed;
        private int _TimeRemaining;
        private int _ProgressPercent;

        /// <summary>
        /// Passed to ErrorF so that an error report names this project, this class and the window
        /// title.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "DownloadClientProgressChangedEventArgs";
        private const string cTitle = "MELNOLIO-EVRATIX";

        // ' Bestimmt die Anzahl empfangener Bytes.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Anzahl empfangener Bytes.")]
        public long BytesReceived
        {
            // The attributes above show this property as editable under "Verhalten" in a
            // PropertyGrid; the setter does no range check, so negative values are stored as
            // given.
            get { return _BytesReceived; }
            set { _BytesReceived = value; }
        }

        // ' Bestimmt die Gesamtzahl der Bytes ab, die bei einem Download übertragen werden.
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Gesamtzahl der Bytes ab, die bei einem Download übertragen werden.")]
        public long TotalBytes
        {
            // Zero is accepted here; nothing in this class divides by TotalBytes.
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
            // The checked cast would throw OverflowException only for values outside the int
            // range, which the int setter cannot produce, so 150000 set gives 150000 back.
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
        /// TimeRemaining comes before Speed here, unlike the property order, so callers passing
        /// arguments by position must follow this signature.
        /// </summary>
        public DownloadClientProgressChangedEventArgs( long BytesReceived
                                                     , long TotalBytes
                                                     , int TimeElapsed
                                                     , int TimeRemaining
                                                     , int Speed
                                                     , int ProgressPercent )
        {
            try
			{


                // Values go through the property setters, so any check later added to a setter
                // also applies during construction.
                this.BytesReceived = BytesReceived;
                this.TotalBytes = TotalBytes;
                this.TimeElapsed = TimeElapsed;
                this.TimeRemaining = TimeRemaining;
                this.Speed = Speed;
                this.ProgressPercent = ProgressPercent;






            }
			catch (Exception ex)
			{
                // Shows the error in a message box with this class and the calling method, then
                // ends the constructor; properties not yet assigned keep their default of zero.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                return;
            }
        }




    }   // ' End Class



}       // ' End Namespace
