// STAND-IN. The program reads and writes Microsoft Access (.mdb) files, Excel workbooks and SQL
// Server databases; none of those engines runs here. This one class gives the program's own data
// code an ADO.NET connection (System.Data.Common) to an SQLite file through Mono.Data.Sqlite in
// their place: an Access database is an SQLite file at its own .mdb path, an Excel workbook one at
// its own path, and a SQL Server database the file <server>/<database>.db under ServerFolder
// (the MDACCESS_SQLSERVER_DIR environment variable, else a folder under the temp folder; never a
// network address). SQLite takes the [bracketed] names that Access and SQL Server SQL use; this
// class adds what it lacks of the SQL the program sends: "Select top N ...", IsNull(a, b) (as
// SQLite's IfNull), and the date text of Access Format$(d, 'yyyy/MM/dd') and SQL Server
// Convert(varchar, d, 111).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using MDGenSubs;

namespace DbStandIn
{
    public static class DbEngine
    {
        static bool bFunctionsRegistered;

        /// <summary>Folder that holds one sub-folder per SQL Server server.</summary>
        public static string ServerFolder
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("MDACCESS_SQLSERVER_DIR");
                if (string.IsNullOrEmpty(s)) s = Path.Combine(Path.GetTempPath(), "MDAccessSqlServer");
                return s;
            }
        }

        /// <summary>The SQLite file that stands for the database that DBI names.</summary>
        public static string FileOf(clsDBAccessInfo DBI)
        {
            if (DBI.IDatabaseType == DBAccessType.SQL_Server)
                return Path.Combine(Path.Combine(ServerFolder, SafeName(DBI.strServer)), SafeName(DBI.strDatabase) + ".db");
            string f = DBI.IDatabaseType == DBAccessType.Excel && DBI.strExcelFile.Length > 0 ? DBI.strExcelFile : DBI.strDbFile;
            return f.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static bool Exists(clsDBAccessInfo DBI)
        {
            return File.Exists(FileOf(DBI));
        }

        /// <summary>Opens the database that DBI names; bCreate makes a new empty one where none is.</summary>
        public static DbConnection Open(clsDBAccessInfo DBI, bool bCreate)
        {
            string f = FileOf(DBI);
            if (!File.Exists(f))
            {
                if (!bCreate) throw new FileNotFoundException("Database not found: " + f);
                string dir = Path.GetDirectoryName(Path.GetFullPath(f));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            }
            if (!bFunctionsRegistered)
            {
                SqliteFunction.RegisterFunction(typeof(FormatFunction));
                bFunctionsRegistered = true;
            }
            var cn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = f, Version = 3 }.ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>A command for the SQL that the program writes for Access or SQL Server.</summary>
        public static DbCommand Command(DbConnection cn, string sql)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = Translate(sql);
            return cmd;
        }

        /// <summary>Adds a parameter named @name to the command.</summary>
        public static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }

        /// <summary>The databases of a SQL Server server: the .db files in its folder.</summary>
        public static List<string> Databases(string strServer)
        {
            var l = new List<string>();
            string dir = Path.Combine(ServerFolder, SafeName(strServer));
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir, "*.db")) l.Add(Path.GetFileNameWithoutExtension(f));
            l.Sort(StringComparer.OrdinalIgnoreCase);
            return l;
        }

        static readonly Regex rxTop = new Regex(@"^\s*select\s+(distinct\s+)?top\s+(\d+)\s+", RegexOptions.IgnoreCase);

        static readonly Regex rxIsNull = new Regex(@"\bIsNull\s*\(", RegexOptions.IgnoreCase);

        static readonly Regex rxConvert = new Regex(@"Convert\(\s*varchar\s*,\s*([^,()]+),\s*111\s*\)", RegexOptions.IgnoreCase);

        static string Translate(string sql)
        {
            sql = rxConvert.Replace(rxIsNull.Replace(sql, "IfNull("), "Format$($1,'yyyy/MM/dd')");
            Match m = rxTop.Match(sql);
            if (!m.Success) return sql;
            return "Select " + m.Groups[1].Value + sql.Substring(m.Length).TrimEnd().TrimEnd(';') + " LIMIT " + m.Groups[2].Value;
        }

        static string SafeName(string s)
        {
            s = (s ?? "").Trim();
            foreach (char c in Path.GetInvalidFileNameChars()) s = s.Replace(c, '_');
            return s.Replace('\\', '_').Replace('/', '_');
        }

        [SqliteFunction(Name = "Format$", Arguments = 2, FuncType = FunctionType.Scalar)]
        class FormatFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d;
                if (args[0] == null || args[0] is DBNull) return args[0];
                if (!DateTime.TryParse(args[0].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return args[0];
                return d.ToString(args[1].ToString(), CultureInfo.InvariantCulture);
            }
        }
    }
}
