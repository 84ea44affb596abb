/*
 * Builds a parameterised SQL command step by step. It also keeps a second, readable text for
 * tracing, in which values appear inline. Each AddParam call appends a "[column] = @param"
 * condition, adds the value to the command as a parameter and rewrites the CommandText. Append
 * adds literal text to both texts, but CommandText only picks it up at the next AddParam.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Torderel.Framework.Diagnostics;

namespace Torderel.Druckservice
{
    class SqlBuilder
    {
        // Requested sql
        private readonly StringBuilder rq;
        private readonly SqlCommand cmd;
        private readonly StringBuilder traceSql;
        /// <summary>
        /// Holds the separators seen so far. The first use of a separator is not written; later
        /// uses are.
        /// </summary>
        private readonly List<string> concats;

        public SqlBuilder(SqlCommand cmd, string sql)
        {
            concats = new List<string>();
            rq = new StringBuilder();
            this.cmd = cmd;
            traceSql = new StringBuilder();
            traceSql.Append(sql);
            rq.Append(sql);
            this.cmd.CommandText = sql;
        }

        public SqlBuilder Append(string str)
        {
            traceSql.Append(str);
            rq.Append(str);
            return this;
        }

        public SqlBuilder AddParam(string colName, [NotNull] object value, string concat, string paramName = "")
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // For example, AddParam("A", 1, " AND ") followed by AddParam("B", "x", " AND ") gives
            // "[A] = @A AND [B] = @B", which is traced as "A = 1 AND B = 'x'".
            if (concats.Contains(concat))
            {
                rq.Append(concat);
                traceSql.Append(concat);
            }
            else
            {
                concats.Add(concat);
            }
            rq.Append('[').Append(colName).Append(']');
            rq.Append(" = ");
            if (string.IsNullOrEmpty(paramName))
            {
                // Without a paramName, the column name becomes the parameter name, so a column
                // added twice needs an explicit paramName.
                paramName = "@" + colName;
            }
            rq.Append(paramName);
            cmd.Parameters.AddWithValue(paramName, value);
            cmd.CommandText = GetSql();

            bool quotes = (value is string);
            traceSql.Append(colName);
            traceSql.Append(quotes ? " = '" : " = ");
            traceSql.Append(value);

            if (quotes)
                traceSql.Append("'");

            return this;
        }

        public override string ToString()
        {
            return traceSql.ToString();
        }

        public string GetSql()
        {
            return rq.ToString();
        }

        public void TraceInformation()
        {
            Tracer.Information("Torderel.Druckservice.ConvSQL", traceSql.ToString());
        }
    }
}
