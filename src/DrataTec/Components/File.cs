/*
 * Describes one entry of an installation list: an action, a method value, source and destination
 * objects, and descriptive data such as version, size, date and title. SubFiles holds further File
 * entries, so entries form a tree whose depth is not limited here. The class has no logic of its
 * own; the component-model attributes only control how the properties appear and reset in a
 * property grid. Inside the DrataTec.Components namespace the simple name File resolves to this
 * class, so code there must write System.IO.File to reach the framework's file helpers, as CTFHlp
 * does.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using DrataTec.Constants;
using System.ComponentModel;
using DrataTec.Function;

namespace DrataTec.Components
{
    /// <summary>
    /// Methods to control a copy installation process
    /// </summary>
    class File
    {
        //' -- Enums
        public enum Actions
        {
            /// <summary>
            /// Only Copy is given a value; the following members number on from it as 1, 2 and 3.
            /// </summary>
            Copy = 0,
            Execute,
            AddShourtcutDesktop,
            AddRegistry
        }
        public enum Methods
        {
            /// <summary>
            /// ALWAYS is 0 and is also the value the constructor sets; the remaining members follow
            /// as 1 to 6.
            /// </summary>
            ALWAYS,
            EXISTS,
            UNKNOWN,
            OPTIONAL,
            OPTIONALEXIST,
            SYSTEM,
            NEVER
        }

        Actions _Action;

        /// <summary>
        /// Kept as a long so that sizes beyond int.MaxValue bytes fit.
        /// </summary>
        long _FileSize;

        Methods _Method;

        string _SourceObj;

        string _DestinationObj;

        string _Version;

        string _Tag;

        string _Description;

        /// <summary>
        /// Child entries; the constructor creates an empty list, so the property is never null
        /// unless a caller assigns null.
        /// </summary>
        List<File> _SubFiles;

        string _Title;

        /// <summary>
        /// Not set by the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        DateTime _FileDate;
        private const string cProjectName = "DrataTec.Components";

        private const string cClassName = "File";

        //******************************************************************************
        // PROPERTIES
        //******************************************************************************



        public File()
        {
            // The DefaultValue attributes below initialise nothing; these assignments are what set
            // the starting values.
            _Action = Actions.Copy;
            _FileSize = 0L;
            _Method = Methods.ALWAYS;
            _SourceObj = "";
            _DestinationObj = "";
            _Version = "";
            _Tag = "";
            _Description = "";
            _SubFiles = new List<File>();
            _Title = "";
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Verhalten"), Description("Bestimmt das Änderungsdatum der Datei.")]
        public DateTime FileDate
        {
            get
            {
                return _FileDate;
            }

            set
            {
                _FileDate = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt den Titel der Datei.")]
        public string Title
        {
            get
            {
                return _Title;
            }

            set
            {
                _Title = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Verhalten"), Description("Bestimmt eine Liste mit den zugehörigen Dateien ab.")]
        public List<File> SubFiles
        {
            get
            {
                return _SubFiles;
            }

            set
            {
                // Replaces the list reference. The getter hands out the live list, so callers that
                // add to it change this entry's children directly.
                _SubFiles = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt die Beschreibung zu der Datei.")]
        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt die ausführbare Aktion.")]
        public Actions Action
        {
            get
            {
                return _Action;
            }

            set
            {
                _Action = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(0L), Category("Verhalten"), Description("Bestimmt die Dateigröße.")]
        public long FileSize
        {
            get
            {
                return _FileSize;
            }

            set
            {
                _FileSize = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt optional die Methode zu der ausführbaren Aktion.")]
        public Methods Method
        {
            get
            {
                return _Method;
            }

            set
            {
                _Method = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt das Quellobjekt.")]
        public string SourceObj
        {
            get
            {
                return _SourceObj;
            }

            set
            {
                _SourceObj = value;

            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt das Zielobjekt.")]
        public string DestinationObj
        {
            get
            {
                return _DestinationObj;
            }

            set
            {
                _DestinationObj = value;

            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt die Dateiversion.")]
        public string Version
        {
            get
            {
                return _Version;
            }

            set
            {
                _Version = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt ein benutzerdefiniertes Objekt.")]
        public string Tag
        {
            get
            {
                return _Tag;
            }

            set
            {
                _Tag = value;
            }
        }
    }
}
