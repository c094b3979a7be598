/*
 * Holds the type, name, size and value of one database parameter as plain properties, with no
 * validation or behaviour of its own.
 */
using Microsoft.VisualBasic;
using System;
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Components
{

    class DBEngineParameter
    {


        private DBEngineFieldType _Type;

        private string _Name;

        private int _Size;

        private object _Value;

        /// <summary>
        /// The defaults describe an unnamed string parameter of size 0 whose value is DBNull.Value,
        /// the database null, rather than a C# null.
        /// </summary>
        public DBEngineParameter()
        {
            _Type = DBEngineFieldType.String;
            _Name = "";
            _Size = 0;
            _Value = DBNull.Value;
        }
        public DBEngineFieldType Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }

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

        /// <summary>
        /// Stored as given; nothing here ties it to Type or checks it against Value.
        /// </summary>
        public int Size
        {
            get
            {
                return _Size;
            }

            set
            {
                _Size = value;
            }
        }

        public object Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }
        private const string cProjectName = "DrataTec.Components";

        private const string cClassName = "DBEngineParameter";
    }
}
