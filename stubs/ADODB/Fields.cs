// Stand-in for Microsoft's ADO (COM): Fields and Field of a Recordset, and the criteria of
// Recordset.Find and Recordset.Filter ("Name='x'", "ID=5", joined by AND and OR; LIKE with * or %).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ADODB
{
    public class Fields
    {
        private readonly Recordset _Recordset;

        internal Fields(Recordset rs)
        {
            _Recordset = rs;
        }

        public int Count
        {
            get { return _Recordset.Count; }
        }

        public Field this[object Index]
        {
            get { return new Field(_Recordset, Index is string strName ? _Recordset.IndexOf(strName) : Convert.ToInt32(Index)); }
        }
    }

    public class Field
    {
        private readonly Recordset _Recordset;
        private readonly int _Index;

        internal Field(Recordset rs, int i)
        {
            _Recordset = rs;
            _Index = i;
        }

        public string Name
        {
            get { return _Recordset.Name(_Index); }
        }

        public object Value
        {
            get { return _Recordset.GetValue(_Index); }
            set { _Recordset.SetValue(_Index, value); }
        }

        public int DefinedSize
        {
            get { return _Recordset.DefinedSize(_Index); }
        }
    }

    internal class Criteria
    {
        private static readonly Regex Clause = new Regex(@"^\s*\(*\s*\[?([^\s=<>\[\]]+)\]?\s*(<=|>=|<>|=|<|>|\bLIKE\b)\s*('(?:[^']|'')*'|#[^#]*#|[^\s)]+)\s*\)*\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex Joiner = new Regex(@"\s+(AND|OR)\s+(?=(?:[^']*'[^']*')*[^']*$)", RegexOptions.IgnoreCase);

        // OR of ANDs of (field, operator, value)
        private readonly List<List<Tuple<string, string, object>>> _Or = new List<List<Tuple<string, string, object>>>();

        /// <summary>
        /// Clauses joined by AND and OR are accepted for Find as well, whereas ADO's Find takes a
        /// single clause on one column.
        /// </summary>
        public Criteria(string strCriteria)
        {
            string[] parts = Joiner.Split(strCriteria);
            var listAnd = new List<Tuple<string, string, object>>();
            _Or.Add(listAnd);
            for (int i = 0; i < parts.Length; i++)
            {
                if (i % 2 == 1)
                {
                    if (string.Equals(parts[i], "OR", StringComparison.OrdinalIgnoreCase))
                        _Or.Add(listAnd = new List<Tuple<string, string, object>>());
                    continue;
                }
                Match m = Clause.Match(parts[i]);
                if (!m.Success)
                    throw new ArgumentException("Die Suchbedingung '" + strCriteria + "' ist ungültig.");
                listAnd.Add(Tuple.Create(m.Groups[1].Value, m.Groups[2].Value.ToUpperInvariant(), Literal(m.Groups[3].Value)));
            }
        }

        private static object Literal(string s)
        {
            if (s.StartsWith("'"))
                return s.Substring(1, s.Length - 2).Replace("''", "'");
            if (s.StartsWith("#"))
                return JetSql.ParseDate(s.Trim('#'));
            if (string.Equals(s, "NULL", StringComparison.OrdinalIgnoreCase))
                return DBNull.Value;
            // Jet's True is -1.
            if (string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "FALSE", StringComparison.OrdinalIgnoreCase))
                return string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase) ? -1.0 : 0.0;
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        public bool Matches(string[] names, object[] row)
        {
            return _Or.Any(listAnd => listAnd.All(c => Test(row[Index(names, c.Item1)], c.Item2, c.Item3)));
        }

        private static int Index(string[] names, string strName)
        {
            int i = Array.FindIndex(names, s => string.Equals(s, strName, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new ArgumentException("Das Element '" + strName + "' wurde in der Auflistung nicht gefunden.");
            return i;
        }

        private static bool Test(object objValue, string strOp, object objLiteral)
        {
            if (objValue is DBNull || objValue == null || objLiteral is DBNull)
                return (objValue is DBNull || objValue == null) == (objLiteral is DBNull) && strOp == "=";
            if (strOp == "LIKE")
            {
                // Here * and % match any run of characters anywhere in the pattern, and ? and _
                // match one character, so 'A*b' becomes ^A.*b$. ADO's Filter documents only * and
                // %, and only at the end or at both ends.
                string strPattern = "^" + Regex.Escape(objLiteral.ToString()).Replace(@"\*", ".*").Replace("%", ".*").Replace(@"\?", ".").Replace("_", ".") + "$";
                return Regex.IsMatch(Convert.ToString(objValue, CultureInfo.InvariantCulture), strPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            int iCompare;
            if (objLiteral is double dbl)
                iCompare = Convert.ToDouble(objValue is bool b ? (b ? -1 : 0) : objValue, CultureInfo.InvariantCulture).CompareTo(dbl);
            else if (objLiteral is DateTime dat)
                iCompare = Convert.ToDateTime(objValue, CultureInfo.InvariantCulture).CompareTo(dat);
            else
                iCompare = string.Compare(Convert.ToString(objValue, CultureInfo.InvariantCulture), (string)objLiteral, StringComparison.OrdinalIgnoreCase);
            switch (strOp)
            {
                case "=": return iCompare == 0;
                case "<>": return iCompare != 0;
                case "<": return iCompare < 0;
                case ">": return iCompare > 0;
                case "<=": return iCompare <= 0;
                default: return iCompare >= 0;
            }
        }
    }
}
