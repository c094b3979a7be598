/*
 * Describes one file entry as a plain data holder: a file to copy, run, link on the desktop or
 * write to the registry, together with its size, date, version, source, destination and a nested
 * list of entries of the same type. Every property is a direct get/set over its backing field with
 * no validation, so callers keep the values consistent. The component-model attributes list each
 * property in a property grid under one category, and each DefaultValue attribute matches the
 * constructor's initial value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxlaVia.Components
{
    public class File
    {
        /// <summary>
        /// The action to carry out for this entry. Copy is the constructor default, and the members
        /// keep their declared order, so their underlying values run from 0 to 3.
        /// </summary>
        public enum Actions
        {
            Copy,
            Execute,
            AddShourtcutDesktop,
            AddRegistry
        }

        /// <summary>
        /// Qualifies the Action, which the property description calls optional. ALWAYS is the
        /// constructor default, and the underlying values run from 0 to 6 in declared order, so
        /// reordering the members would change each one's numeric value.
        /// </summary>
        public enum Methods
        {
            ALWAYS,
            EXISTS,
            UNKNOWN,
            OPTIONAL,
            OPTIONALEXIST,
            SYSTEM,
            NEVER
        }

        private Actions _Action;
        private long _FileSize;
        private Methods _Method;
        private string _SourceObj;

        private string _DestinationObj;
        private string _Version;
        private string _Tag;

        private string _Description;
        /// <summary>
        /// Nested entries of the same type, so one entry can head a tree. It starts as an empty
        /// list, but the setter accepts any list, including null.
        /// </summary>
        private List<File> _SubFiles;
        private string _Title;
        /// <summary>
        /// Not set in the constructor, so it starts as DateTime.MinValue, and its property has no
        /// DefaultValue attribute.
        /// </summary>
        private DateTime _FileDate;

        #region Constants
        private const string cProjectName = "IxlaVia.Components";
        private const string cClassName = "File";

        #endregion

        /// <summary>
        /// Sets every string to empty rather than null and creates an empty SubFiles list, so
        /// readers can use them without null checks until a setter replaces them. FileDate is left
        /// at its default.
        /// </summary>
        public File()
        {
            this._Action = Actions.Copy;
            this._FileSize = 0L;
            this._Method = Methods.ALWAYS;

            this._SourceObj = "";
            this._DestinationObj = "";
            this._Version = "";
            this._Tag = "";
            this._Description = "";
            this._SubFiles = new List<File>();
            this._Title = "";
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt das Änderungsdatum der Datei.")]
        public DateTime FileDate
        {
            get { return this._FileDate; }
            set { this._FileDate = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Titel der Datei.")]
        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }

        /// <summary>
        /// Has no DefaultValue, since a list instance cannot be an attribute constant. The getter
        /// returns the live list, so adding to it changes this entry directly.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt eine Liste mit den zugehörigen Dateien ab.")]
        public List<File> SubFiles
        {
            get { return this._SubFiles; }
            set { this._SubFiles = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Beschreibung zu der Datei.")]
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

        /// <summary>
        /// This DefaultValue must stay equal to the constructor's Copy, or a property grid would
        /// show a new instance as already changed.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(Actions.Copy)]
        [Category("Verhalten")]
        [Description("Bestimmt die ausführbare Aktion.")]
        public Actions Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        /// <summary>
        /// 0L matches the constructor. The value is only stored here and is not read from any file
        /// on disk.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(0L)]
        [Category("Verhalten")]
        [Description("Bestimmt die Dateigröße.")]
        public long FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(Methods.ALWAYS)]
        [Category("Verhalten")]
        [Description("Bestimmt optional die Methode zu der ausführbaren Aktion.")]
        public Methods Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt das Quellobjekt.")]
        public string SourceObj
        {
            get { return _SourceObj; }
            set { _SourceObj = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt das Zielobjekt.")]
        public string DestinationObj
        {
            get { return _DestinationObj; }
            set { _DestinationObj = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Dateiversion.")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt ein benutzerdefiniertes Objekt.")]
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
    }
}
