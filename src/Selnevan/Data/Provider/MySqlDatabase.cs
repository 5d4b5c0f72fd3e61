/*
 * Adapts the shared Database to MySQL. Callers write '@'-prefixed parameters, and CreateCommand
 * rewrites both the parameter names and the SQL text to MySQL's '?' form before the base class
 * builds the command. Replace and BatchReplace build "replace into" statements from the parameter
 * names, so each name doubles as a column name. The parameters they send are later renamed by
 * CreateCommand as well. Both methods, and CreateCommand, change the caller's DbParameter objects
 * in place, so reusing those objects afterwards sees the new names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Text.RegularExpressions;

namespace Selnevan.Data.Provider
{
    /// <summary>
    /// MysqlClient数据访问层
    /// </summary>
    public class MySqlDatabase : Database
    {
        public MySqlDatabase(string connectionString, DbProviderFactory providerFactory)
            : base(connectionString, providerFactory)
        {
        }

        /// <summary>
        /// MySQL的查询字段表达式为?fieldname，所以需要替换参数表达式
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="parameters"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public override DbCommand CreateCommand(string commandText, DbParameter[] parameters, CommandType commandType)
        {
            // A null array is allowed and goes to the base class unchanged; only the command text
            // is rewritten then.
            if (parameters != null)
            {
                foreach (DbParameter p in parameters)
                {
                    // Every '@' in the name is swapped, not only the leading one: "@a@b" becomes
                    // "?a?b". The caller's object is renamed for good.
                    p.ParameterName = p.ParameterName.Replace('@', '?');
                }
            }
            // Each '@' outside quoted text becomes '?'; literals and system variables (@@name) stay.
            string sql = Regex.Replace(commandText, @"'(?:[^'\\]|\\.)*'|""(?:[^""\\]|\\.)*""|`[^`]*`|@@\w+|@", m => m.Value == "@" ? "?" : m.Value);
            // The base class gets the rewritten text and the renamed parameters together, so their
            // names agree again.
            return base.CreateCommand(sql, parameters, commandType);
        }

        /// <summary>
        /// 基于Replace Into执行插入操作
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public virtual int Replace(string table, DbParameter[] fields)
        {
            // For parameters "@id" and "name" on table t this builds "replace into t(id,name)
            // values(@id,@name)": a leading '@' is dropped for the column and added for the value
            // placeholder.
            StringBuilder sql = new StringBuilder();
            sql.Append("replace into ");
            sql.Append(table);
            sql.Append("(");
            foreach (DbParameter p in fields)
            {
                sql.Append(p.ParameterName.StartsWith("@") ? p.ParameterName.Substring(1) : p.ParameterName);
                sql.Append(",");
            }
            sql.Remove(sql.Length - 1, 1); //移掉最后个逗号
            sql.Append(") values(");
            foreach (DbParameter p in fields)
            {
                if (!p.ParameterName.StartsWith("@"))
                    sql.Append("@");
                sql.Append(p.ParameterName);
                sql.Append(",");
            }
            sql.Remove(sql.Length - 1, 1); //移掉最后个逗号
            sql.Append(")");
            return this.ExecuteNonQuery(sql.ToString(), fields);
        }

        /// <summary>
        /// 批量插入，替换已有记录，该方法存在一定的隐患问题，就是参数最大个数限制
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fieldsList"></param>
        /// <returns></returns>
        public virtual int BatchReplace(string table, DbParameter[][] fieldsList)
        {
            // An empty batch sends no statement at all and reports zero rows affected.
            if (fieldsList.Length == 0)
                return 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("replace into ");
            sql.Append(table);
            sql.Append("(");
            // Only the first row gives the column list, so every later row must hold the same
            // parameters in the same order.
            foreach (DbParameter p in fieldsList[0])
            {
                sql.Append(p.ParameterName.StartsWith("@") ? p.ParameterName.Substring(1) : p.ParameterName);
                sql.Append(",");
            }
            sql.Remove(sql.Length - 1, 1); //移掉最后个逗号
            sql.Append(") values ");
            List<DbParameter> parameterList = new List<DbParameter>();
            for (int index = 0; index < fieldsList.Length; index++)
            {
                DbParameter[] fields = fieldsList[index];
                sql.Append("(");
                foreach (DbParameter p in fields)
                {
                    // All rows share one command, so each name gets the row index as a suffix to
                    // stay unique: "@id" becomes "@id_0" in row 0 and "@id_1" in row 1. The
                    // caller's parameters keep these names afterwards.
                    p.ParameterName = p.ParameterName + "_" + index;
                    if (!p.ParameterName.StartsWith("@"))
                        sql.Append("@");
                    sql.Append(p.ParameterName);
                    sql.Append(",");
                }
                sql.Remove(sql.Length - 1, 1); //移掉最后个逗号
                sql.Append("),");
                parameterList.AddRange(fields);
            }
            // Drops the comma after the last row's closing parenthesis, giving "values
            // (@id_0,@name_0),(@id_1,@name_1)".
            sql.Remove(sql.Length - 1, 1); //移掉最后个逗号
            return this.ExecuteNonQuery(sql.ToString(), parameterList.ToArray());
        }

        /// <summary>
        /// MySQL's last_insert_id() gives the first auto-increment value made by the latest insert
        /// on the same connection.
        /// </summary>
        public string SQL_SELECT_LAST_ID
        {
            get { return "select last_insert_id()"; }
        }

    }
}
