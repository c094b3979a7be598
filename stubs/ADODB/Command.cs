// Stand-in for Microsoft's ADO (COM): Command with positional (?) parameters, on the stand-in's
// Connection.
using System.Collections.Generic;
using System.Linq;

namespace ADODB
{
    public class Command
    {
        public Connection ActiveConnection { get; set; }

        public string CommandText { get; set; } = "";

        public CommandTypeEnum CommandType { get; set; } = CommandTypeEnum.adCmdUnknown;

        public Parameters Parameters { get; } = new Parameters();

        public Parameter CreateParameter(string Name = "", DataTypeEnum Type = DataTypeEnum.adEmpty, ParameterDirectionEnum Direction = ParameterDirectionEnum.adParamInput, int Size = 0, object Value = null)
        {
            return new Parameter { Name = Name, Type = Type, Direction = Direction, Size = Size, Value = Value };
        }

        /// <summary>
        /// Options, CommandType and the Parameters argument are ignored, and the appended
        /// parameters' values are used in order; ADO would use the values of a Parameters array
        /// passed here instead.
        /// </summary>
        public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options = -1)
        {
            return Recordset.Run(ActiveConnection, CommandText, this.Parameters.Items.Select(p => p.Value).ToList(), out RecordsAffected);
        }
    }

    public class Parameters
    {
        internal readonly List<Parameter> Items = new List<Parameter>();

        public void Append(object Object)
        {
            Items.Add((Parameter)Object);
        }
    }

    public class Parameter
    {
        public string Name { get; set; }

        public DataTypeEnum Type { get; set; }

        public ParameterDirectionEnum Direction { get; set; }

        public int Size { get; set; }

        public object Value { get; set; }
    }
}
