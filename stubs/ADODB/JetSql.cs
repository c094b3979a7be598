// Stand-in for Microsoft's ADO (COM): turns the Jet SQL that the code sends, and that SQLite
// refuses, into SQLite's: DELETE *, DISTINCTROW, #date# literals, * in LIKE patterns, IsNull(), Val(), MSysRelationships.
// String literals are left alone, except the pattern after LIKE.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ADODB
{
    /// <summary>
    /// Splits the SQL into code and quoted literals. The code passes through Code's rewrites, and
    /// each literal is written back single-quoted with inner quotes doubled. Only a literal that
    /// directly follows LIKE has * turned into %. A ? is left as it is, whereas Jet's LIKE reads ?
    /// as any one character.
    /// </summary>
    internal static class JetSql
    {
        private static readonly Regex DeleteStar = new Regex(@"\bDELETE\s+\*\s*FROM\b", RegexOptions.IgnoreCase);
        private static readonly Regex DistinctRow = new Regex(@"\bDISTINCTROW\b", RegexOptions.IgnoreCase);
        private static readonly Regex IsNullCall = new Regex(@"\bIsNull\s*\(([^()]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex ValCall = new Regex(@"\bVal\s*\(([^()]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex Relationships = new Regex(@"\bMSysRelationships\b", RegexOptions.IgnoreCase);
        private static readonly Regex DateLiteral = new Regex(@"#([^#]+)#");
        private static readonly Regex EndsWithLike = new Regex(@"\bLIKE\s*$", RegexOptions.IgnoreCase);

        public static string Translate(string strSql)
        {
            var sb = new StringBuilder();
            string strCode = "";
            int i = 0;
            while (i < strSql.Length)
            {
                char c = strSql[i];
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < strSql.Length && (strSql[j] != c || (j + 1 < strSql.Length && strSql[j + 1] == c)))
                        j += strSql[j] == c ? 2 : 1;
                    string strText = strSql.Substring(i + 1, Math.Min(j, strSql.Length) - i - 1).Replace(new string(c, 2), c.ToString());
                    bool bLike = EndsWithLike.IsMatch(strCode);
                    sb.Append(Code(strCode));
                    strCode = "";
                    if (bLike)
                        strText = strText.Replace('*', '%');
                    sb.Append('\'').Append(strText.Replace("'", "''")).Append('\'');
                    i = j + 1;
                }
                else
                {
                    strCode += c;
                    i++;
                }
            }
            sb.Append(Code(strCode));
            return sb.ToString();
        }

        private static string Code(string strCode)
        {
            strCode = DeleteStar.Replace(strCode, "DELETE FROM");
            strCode = DistinctRow.Replace(strCode, "DISTINCT");
            strCode = IsNullCall.Replace(strCode, "($1 IS NULL)");
            strCode = ValCall.Replace(strCode, "CAST($1 AS REAL)");
            // Jet's table of relations: here the foreign keys of the tables.
            strCode = Relationships.Replace(strCode, "(SELECT fk.\"table\" AS szReferencedObject, m.name AS szObject, fk.\"from\" AS szColumn, fk.\"to\" AS szReferencedColumn, fk.seq AS icolumn FROM sqlite_master AS m, pragma_foreign_key_list(m.name) AS fk WHERE m.type = 'table')");
            return DateLiteral.Replace(strCode, m => "'" + ParseDate(m.Groups[1].Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
        }

        // Jet reads #...# literals in US order (month/day/year).
        internal static DateTime ParseDate(string strDate)
        {
            return DateTime.Parse(strDate.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
