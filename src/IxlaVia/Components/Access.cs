/*
 * Holds what is known about one Access installation. It keeps separate install paths, file
 * versions and OBRODEX profile flags for the 32-bit and 64-bit builds, plus the two bitness flags,
 * a major version, a registry path and a full name. Every property is a plain get/set over its
 * backing field with no checks, so callers both fill and read it. The attributes only describe the
 * properties to designers and property grids under the Verhalten category.
 */
using System.ComponentModel;
using IxlaVia.Constants;
using DrataTec.Function;

namespace IxlaVia.Components
{
    public class Access
    {
        private string _Pathx86;
        private string _Pathx64;
        private bool _X86;
        private bool _X64;
        private string _FileVersionx86;
        private string _FileVersionx64;
        private AccessVersion _MajorVersion;
        private bool _OBRODEXProfilesx64;
        private bool _OBRODEXProfilesx86;
        private string _Name;
        private string _RegPath;

        private const string cProjectName = nameof(IxlaVia) + "." + nameof(Components);
        private const string cClassName = nameof(Access);
        private const string cTitle = "MELNOLIO-EVRATIX";

        /// <summary>
        /// Public registry subkey constants. Nothing in this class reads them or the registry, so
        /// RegPath holds whatever a caller assigns.
        /// </summary>
        public const string cRegPath2010 = @"SOFTWARE\MICROSOFT\OFFICE\14.0";
        public const string cRegPath2013 = @"SOFTWARE\MICROSOFT\OFFICE\15.0";
        public const string cRegPath20162019O365 = @"SOFTWARE\MICROSOFT\OFFICE\16.0";


        /// <summary>
        /// Starts as a 32-bit-only installation (X86 true, X64 false) with empty paths, versions
        /// and RegPath and no profiles. MajorVersion keeps default(AccessVersion).
        /// </summary>
        public Access()
        {
            _Pathx86 = "";
            _Pathx64 = "";
            _X86 = true;
            _X64 = false;
            _FileVersionx86 = "";
            _FileVersionx64 = "";
            _OBRODEXProfilesx64 = false;
            _OBRODEXProfilesx86 = false;
            _RegPath = "";
        }

        /// <summary>
        /// DefaultValue only tells designers and serializers which value counts as unchanged. It
        /// never sets the field; the constructor does that.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Registrierungspfad zu dem angegebenen Access-Anwendung.")]
        public string RegPath
        {
            get
            {
                return _RegPath;
            }

            set
            {
                _RegPath = value;
            }
        }

        /// <summary>
        /// Any string, including null, is stored as given. Nothing checks that it exists or agrees
        /// with X86.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der 32-Bit Access-Datei.")]
        public string Pathx86
        {
            get
            {
                return _Pathx86;
            }

            set
            {
                _Pathx86 = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der 64-Bit Access-Datei.")]
        public string Pathx64
        {
            get
            {
                return _Pathx64;
            }

            set
            {
                _Pathx64 = value;
            }
        }

        /// <summary>
        /// X86 and X64 are independent flags, so both or neither may be true. Nothing ties them to
        /// the paths or versions.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Access in 32-Bit installiert wurde.")]
        public bool X86
        {
            get
            {
                return _X86;
            }

            set
            {
                _X86 = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Access in 64-Bit installiert wurde.")]
        public bool X64
        {
            get
            {
                return _X64;
            }

            set
            {
                _X64 = value;
            }
        }

        /// <summary>
        /// Kept as plain text and never parsed or compared here. It stays empty until a caller sets
        /// it.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Dateiversion (32-Bit).")]
        public string FileVersionx86
        {
            get
            {
                return _FileVersionx86;
            }

            set
            {
                _FileVersionx86 = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Dateiversion (64-Bit).")]
        public string FileVersionx64
        {
            get
            {
                return _FileVersionx64;
            }

            set
            {
                _FileVersionx64 = value;
            }
        }

        /// <summary>
        /// The default is given as the enum type plus the member name Access2010, which the
        /// designer converts into the enum value.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(AccessVersion), "Access2010")]
        [Category("Verhalten")]
        [Description("Bestimmt die Hauptversion.")]
        public AccessVersion MajorVersion
        {
            get
            {
                return _MajorVersion;
            }

            set
            {
                _MajorVersion = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob für das Access (32-Bit) ein OBRODEX-Profile vorhanden ist.")]
        public bool OBRODEXProfilesx86
        {
            get
            {
                return _OBRODEXProfilesx86;
            }

            set
            {
                _OBRODEXProfilesx86 = value;
            }
        }

        /// <summary>
        /// The property name uses a capital X64 while its field uses x64, and the 32-bit
        /// counterpart is OBRODEXProfilesx86. Callers must use each name exactly as written.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob für das Access (64-Bit) ein OBRODEX-Profile vorhanden ist.")]
        public bool OBRODEXProfilesX64
        {
            get
            {
                return _OBRODEXProfilesx64;
            }

            set
            {
                _OBRODEXProfilesx64 = value;
            }
        }

        /// <summary>
        /// Unlike the other strings, Name starts as null, because the constructor never sets it
        /// even though DefaultValue declares an empty string.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den vollständigen Namen.")]
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }
    }
}
