/*
 * Holds the state of a database access component that can work with one of four back ends: ADO
 * through ADODB, OLE DB, SQL Server through SqlClient, and SQLite. The fields keep one group of
 * connection settings per back end, the live connection, command, reader and transaction objects
 * for each, and cursor state such as current index, record count and start/end flags, each paired
 * with a List of the same type. Most properties only let outside code read this state because
 * their setters are private; ADODBPassword, FirstOfData, AutoReconnect, Tag and Provider can be
 * set from outside. Several setters call an On...Changed method right after storing the value, and
 * seven events keep their handlers in private delegate fields through explicit add and remove
 * accessors.
 */
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DrataTec.Components
{
    internal partial class DBEngine
    {
        /// <summary>
        /// Backing field for Provider. The Provider setter writes it and then calls
        /// OnProviderChanged, so assigning this field directly stores the value without that call.
        /// </summary>
        private DrataTec.Constants.DatabaseProvider _Provider;
        /// <summary>
        /// ADODB connection settings. Each has a property whose setter calls its own On...Changed
        /// method after storing, so writing these fields directly skips those calls.
        /// </summary>
        private string _ADOPath;
        private string _ADOUser;
        private string _ADOPass;
        private string _ADOMDA;
        private string _ADODBPassword;
        /// <summary>
        /// OLE DB connection settings. Unlike the ADO group, their property setters store the value
        /// without calling any change method.
        /// </summary>
        private string _OLEPath;
        private string _OLEUser;
        private string _OLEPass;
        private string _OLEMDA;
        private string _OLEDBPassword;
        /// <summary>
        /// SQL Server settings. By its property description, _MSSQLWindows selects Windows sign-in
        /// rather than the user and password held beside it.
        /// </summary>
        private string _MSSQLServer;
        private string _MSSQLDatabaseName;
        private string _MSSQLUser;
        private string _MSSQLPass;
        private bool _MSSQLWindows;
        /// <summary>
        /// SQLite file path and password, which outside code can only read through SQLitePath and
        /// SQLitePass.
        /// </summary>
        private string _SQLitePath;
        private string _SQLitePass;
        /// <summary>
        /// Column schema of the current result. The List field next to it has the element type
        /// needed to keep one schema per result held at the same time.
        /// </summary>
        private DataColumnCollection _RecordsetColumns;
        private List<DataColumnCollection> _RecordsetColumnsList;
        private bool _AutoReconnect;
        private string _ErrorText;
        private Exception _ErrorException;
        private object _Tag;
        /// <summary>
        /// Cursor state comes in pairs: a scalar for the current result and a List of the same
        /// type. Each List property hands out the live list object.
        /// </summary>
        private bool _EndOfData;
        private List<bool> _EndOfDataList;
        private bool _FirstOfData;
        private List<bool> _FirstOfDataList;
        /// <summary>
        /// Position and count are long, so values beyond the int range still fit.
        /// </summary>
        private long _CurrentIndex;
        private List<long> _CurrentIndexList;
        private string _RecordsetSQL;
        private List<string> _RecordsetSQLList;
        private long _Recordcount;
        private List<long> _RecordcountList;
        private bool InternOpen;
        private bool bDBTrans;
        /// <summary>
        /// ADO COM objects: a single Connection, the current Recordset, and a list that can hold
        /// further Recordsets.
        /// </summary>
        private Connection ADOConnection;
        private Recordset ADORecordset;
        private List<Recordset> ListAdoRecordset;
        /// <summary>
        /// OLE DB connection, command, reader and transaction objects, with lists so that more than
        /// one reader and command can be held at once.
        /// </summary>
        private OleDbConnection OLEConnection;
        private OleDbDataReader OLEDataReader;
        private OleDbCommand OLECommand;
        private OleDbTransaction OLETransaction;
        private List<OleDbDataReader> ListOLEDataReader;
        private List<OleDbCommand> ListOLECommand;
        /// <summary>
        /// SqlClient counterparts of the OLE DB objects above, in the same connection, reader,
        /// command, transaction and lists layout.
        /// </summary>
        private SqlConnection MSSQLConnection;
        private SqlDataReader MSSQLDataReader;
        private SqlCommand MSSQLCommand;
        private SqlTransaction MSSQLTransaction;
        private List<SqlDataReader> ListMSSQLDataReader;
        private List<SqlCommand> ListMSSQLCommand;
        /// <summary>
        /// These fields share their names with their types. C# resolves a name such as
        /// SQLiteConnection to either the field or the type by context, so check which one an
        /// edited line actually refers to.
        /// </summary>
        private SQLiteConnection SQLiteConnection;
        private SQLiteDataReader SQLiteDataReader;
        private SQLiteCommand SQLiteCommand;
        private SQLiteTransaction SQLiteTransaction;
        private List<SQLiteDataReader> ListSQLiteDataReader;
        private List<SQLiteCommand> ListSQLiteCommand;
        /// <summary>
        /// Handler storage for the events declared at the end of the class. Each field is null
        /// until a handler is added.
        /// </summary>
        private EventHandler IsOpenChangedEvent;
        private EventHandler AutoReconnectChangedEvent;
        private EventHandler ErrorTextChangedEvent;
        private EventHandler ErrorExceptionChangedEvent;
        private EventHandler TagChangedEvent;
        private EventHandler ProviderChangedEvent;
        private EventHandler ADOUserChangedEvent;
        /// <summary>
        /// Compile-time constants, inlined at every place that uses them.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "DBEngine";

        /// <summary>
        /// Category and Description hold German text for the designer's property grid.
        /// ReadOnly(false) affects only the grid; the private setter still stops code outside the
        /// class from assigning the property.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Auflistung an Spalten des geöffneten Recordset.")]
        public DataColumnCollection RecordsetColumns
        {
            // Returns the stored DataColumnCollection reference itself, so callers see later
            // changes made to that collection.
            get
            {
                return _RecordsetColumns;
            }

            private set
            {
                _RecordsetColumns = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Auflistung an Spalten des geöffneten Recordsets.")]
        public List<DataColumnCollection> RecordsetColumnsList
        {
            // Returns the live list, so callers can add or remove entries even though the setter
            // is private.
            get
            {
                return _RecordsetColumnsList;
            }

            private set
            {
                _RecordsetColumnsList = value;
            }
        }

        /// <summary>
        /// DefaultValue(false) only tells the designer which value counts as the default; it does
        /// not initialize _MSSQLWindows.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt einen Wert, welches angibt ,ob die Anmeldung durch Windows-Anmelden erfolgen soll."), DefaultValue(false)]
        public bool MSSQLWindows
        {
            get
            {
                return _MSSQLWindows;
            }

            private set
            {
                _MSSQLWindows = value;
            }
        }

        /// <summary>
        /// Exposes _MSSQLDatabaseName under the spelling MSSQLDatabasename; code looking up the
        /// property by name must use that spelling.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Namen der MSSQL-Datenbank."), DefaultValue("")]
        public string MSSQLDatabasename
        {
            get
            {
                return _MSSQLDatabaseName;
            }

            private set
            {
                _MSSQLDatabaseName = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die Serveradresse zu dem MSSQL-Server."), DefaultValue("")]
        public string MSSQLServer
        {
            get
            {
                return _MSSQLServer;
            }

            private set
            {
                _MSSQLServer = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Benutzernamen zu dem MSSQL-Server."), DefaultValue("")]
        public string MSSQLUser
        {
            get
            {
                return _MSSQLUser;
            }

            private set
            {
                _MSSQLUser = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt das Passwort zu dem MSSQL-Server."), DefaultValue("")]
        public string MSSQLPass
        {
            get
            {
                return _MSSQLPass;
            }

            private set
            {
                _MSSQLPass = value;
            }
        }

        /// <summary>
        /// Read-only with no setter at all, so even code inside the class changes it only by
        /// writing _Recordcount.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die maximale Anzahl von Datensätzen."), DefaultValue(0)]
        public long Recordcount
        {
            get
            {
                return _Recordcount;
            }
        }

        /// <summary>
        /// One count per entry, kept in the same shape as the other List state properties.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Liste mit den maximalen Anzahl von Datensäten.")]
        public List<long> RecordcountList
        {
            get
            {
                return _RecordcountList;
            }

            private set
            {
                _RecordcountList = value;
            }
        }

        /// <summary>
        /// DefaultValue(-1) is metadata only. The long field starts at 0 when the object is
        /// allocated unless some code assigns it.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die aktuelle Datensatzposition."), DefaultValue(-1)]
        public long CurrentIndex
        {
            get
            {
                return _CurrentIndex;
            }

            private set
            {
                _CurrentIndex = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Liste mit den aktuellsten Datensatzpositionen.")]
        public List<long> CurrentIndexList
        {
            get
            {
                return _CurrentIndexList;
            }

            private set
            {
                _CurrentIndexList = value;
            }
        }

        /// <summary>
        /// Text of the SQL statement tied to the current result, as set from inside the class.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die SQL-Anweisung, die während des Recordset-Vorgang eingegeben wurde."), DefaultValue("")]
        public string RecordsetSQL
        {
            get
            {
                return _RecordsetSQL;
            }

            private set
            {
                _RecordsetSQL = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Liste mit SQL-Anweisungen, die während des Recordset-Vorgang eigegeben wurden.")]
        public List<string> RecordsetSQLList
        {
            get
            {
                return _RecordsetSQLList;
            }

            private set
            {
                _RecordsetSQLList = value;
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt einen Wert, welches angibt ,ob die aktuelle Datensatzposition hinter dem letzten Datensatz liegt."), DefaultValue(false)]
        public bool EndOfData
        {
            // EndOfData can only be changed from inside the class, while FirstOfData below has a
            // public setter.
            get
            {
                return _EndOfData;
            }
            private set
            {
                _EndOfData = value;
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Liste mit Werten ab, welche angeben, ob die aktuelle Datensatzposition hinter dem letzten Datensatz liegt.")]
        public List<bool> EndOfDataList
        {
            get
            {
                return _EndOfDataList;
            }
            private set
            {
                _EndOfDataList = value;
            }
        }

        /// <summary>
        /// DefaultValue(true) does not set _FirstOfData; a freshly allocated bool field is false.
        /// </summary>
        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob die aktuelle Datensatzposition vor dem ersten Datensatz liegt."), DefaultValue(true)]
        public bool FirstOfData
        {
            get
            {
                return _FirstOfData;
            }
            // Public setter with no change call, so outside code can flip this flag without any
            // notification.
            set
            {
                _FirstOfData = value;
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt eine Liste mit Werten, welche angeben, ob die aktuelle Datensatzposition vor dem ersten Datensätzen liegt.")]
        public List<bool> FirstOfDataList
        {
            get
            {
                return _FirstOfDataList;
            }

            private set
            {
                _FirstOfDataList = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt das ADODB-Datenbank Passwort."), DefaultValue("")]
        public string ADODBPassword
        {
            get
            {
                return _ADODBPassword;
            }

            // Public setter, unlike the other ADO settings. The value is stored before
            // OnADODBPasswordChanged runs, so that method already sees the new password.
            set
            {
                _ADODBPassword = value;
                // Passes null instead of an EventArgs instance; anything that consumes this
                // argument must accept null.
                OnADODBPasswordChanged(null);
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob die Datenbank geöffnet ist."), DefaultValue(false)]
        public bool IsOpen
        {
            // No backing field: the value is computed by CheckDBOpen each time it is read, so two
            // reads can differ if the connection state changes between them.
            get
            {
                return CheckDBOpen();
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt einen Wert, welches angibt ,ob ein automatisch Neuverbinden erfolgen soll, wenn die Verbindungen verloren gegangen ist."), DefaultValue(false)]
        public bool AutoReconnect
        {
            get
            {
                return _AutoReconnect;
            }
            // The change method runs on every assignment, even when the new value equals the old
            // one, because the setter makes no comparison.
            set
            {
                _AutoReconnect = value;
                OnAutoReconnectChanged(null);
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Ruft die letzte Fehlermeldung ab."), DefaultValue("")]
        public string ErrorText
        {
            get
            {
                return _ErrorText;
            }
            // Only code inside the class sets this; each assignment calls OnErrorTextChanged,
            // including assignments of the same text.
            private set
            {
                _ErrorText = value;
                OnErrorTextChanged(null);
            }
        }

        [Category("Verhalten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Ruft die letzte Fehlermeldung ab.")]
        public Exception ErrorException
        {
            get
            {
                return _ErrorException;
            }
            // Kept beside ErrorText so that the full exception remains available along with its
            // message; it is also notified on every assignment.
            private set
            {
                _ErrorException = value;
                OnErrorExceptionChanged(null);
            }
        }

        [Category("Bestimmt ein benutzerdefiniertes Feld."), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("")]
        public object Tag
        {
            get
            {
                return _Tag;
            }

            set
            {
                // GetObjectValue copies a boxed value type into a new box, so the stored Tag does
                // not share the caller's boxed instance; references to reference types pass
                // through unchanged.
                _Tag = RuntimeHelpers.GetObjectValue(value);
                OnTagChanged(null);
            }
        }

        /// <summary>
        /// The DefaultValue(Type, string) form converts the text "ADODB2000" to the matching
        /// DatabaseProvider member for the designer. It does not initialize _Provider.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Datenbank-Provider."), DefaultValue(typeof(DrataTec.Constants.DatabaseProvider), "ADODB2000")]
        public DrataTec.Constants.DatabaseProvider Provider
        {
            get
            {
                return _Provider;
            }

            set
            {
                _Provider = value;
                OnProviderChanged(null);
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Pfad zu der ADODB-Datenbank."), DefaultValue("")]
        public string ADOPath
        {
            get
            {
                return _ADOPath;
            }
            // Private setter that still calls OnADOPathChanged, so updates made from inside the
            // class trigger the change method.
            private set
            {
                _ADOPath = value;
                OnADOPathChanged(null);
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Benutzernamen zu der ADODB-Datenbank."), DefaultValue("")]
        public string ADOUser
        {
            get
            {
                return _ADOUser;
            }
            // Setting ADOUser calls OnADOUserChanged, which belongs to the same group as the
            // ADOUserChanged event at the end of the class.
            private set
            {
                _ADOUser = value;
                OnADOUserChanged(null);
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt das Passwort zu der ADODB-Datenbank."), DefaultValue("")]
        public string ADOPass
        {
            get
            {
                return _ADOPass;
            }
            private set
            {
                _ADOPass = value;
                OnADOPassChanged(null);
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die Arbeitsgruppendatei für die ADODB-Datenbank."), DefaultValue("")]
        public string ADOMDA
        {
            get
            {
                return _ADOMDA;
            }
            // Stores the workgroup file setting named in the description and then calls
            // OnADOMDAChanged.
            private set
            {
                _ADOMDA = value;
                OnADOMDAChanged(null);
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Pfad zu der Ole-Datenbank."), DefaultValue("")]
        public string OlePath
        {
            get
            {
                return _OLEPath;
            }
            // Plain private setter with no change call, unlike the ADO path.
            private set
            {
                _OLEPath = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Benutzernamen zu der Ole-Datenbank."), DefaultValue("")]
        public string OleUser
        {
            get
            {
                return _OLEUser;
            }
            private set
            {
                _OLEUser = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt das Passwort des Benutzers zu der Ole-Datenbank."), DefaultValue("")]
        public string OlePass
        {
            get
            {
                return _OLEPass;
            }
            private set
            {
                _OLEPass = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt die Arbeitsgruppendatei zu der Ole-Datenbank."), DefaultValue("")]
        public string OLEMDA
        {
            get
            {
                return _OLEMDA;
            }
            private set
            {
                _OLEMDA = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Pfad zu der SQLite-Datenbank."), DefaultValue("")]
        public string SQLitePath
        {
            get
            {
                return _SQLitePath;
            }
            private set
            {
                _SQLitePath = value;
            }
        }

        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt das Passwort des Benutzers zu der SQLite-Datenbank."), DefaultValue("")]
        public string SQLitePass
        {
            get
            {
                return _SQLitePass;
            }
            private set
            {
                _SQLitePass = value;
            }
        }

        /// <summary>
        /// Exposes _OLEDBPassword, which is a separate field from _OLEPass.
        /// </summary>
        [Category("Daten"), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        [Description("Bestimmt den Pfad zu der Ole-Datenbank."), DefaultValue("")]
        public string OleDBPassword
        {
            get
            {
                return _OLEDBPassword;
            }
            private set
            {
                _OLEDBPassword = value;
            }
        }

        /// <summary>
        /// Events with explicit accessors: subscription goes through add and remove into the
        /// delegate fields declared above.
        /// </summary>
        [Browsable(true), ReadOnly(false)]
        public event EventHandler IsOpenChanged
        {
            // Combines the handler into the multicast delegate; adding the same handler twice
            // makes it run twice.
            add { IsOpenChangedEvent += value; }
            // Removes the last matching registration of the handler. Removing one that was never
            // added leaves the field unchanged, and removing the only remaining handler sets the
            // field back to null.
            remove { IsOpenChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler AutoReconnectChanged
        {
            add { AutoReconnectChangedEvent += value; }
            remove { AutoReconnectChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler ErrorTextChanged
        {
            add { ErrorTextChangedEvent += value; }
            remove { ErrorTextChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler ErrorExceptionChanged
        {
            add { ErrorExceptionChangedEvent += value; }
            remove { ErrorExceptionChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler TagChanged
        {
            add { TagChangedEvent += value; }
            remove { TagChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler ProviderChanged
        {
            add { ProviderChangedEvent += value; }
            remove { ProviderChangedEvent -= value; }
        }

        [Browsable(true), ReadOnly(false)]
        public event EventHandler ADOUserChanged
        {
            add { ADOUserChangedEvent += value; }
            remove { ADOUserChangedEvent -= value; }
        }
    }
}
