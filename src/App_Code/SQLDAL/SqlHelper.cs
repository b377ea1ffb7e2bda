/*
 * Runs SQL on a SQLite file. |DataDirectory| in the Connection string is replaced by the site's
 * App_Data folder. Every call opens a new connection and disposes it when the call returns.
 */
using System.Configuration;
using System.Data;
using System.IO;
using System.Web;
using Mono.Data.Sqlite;

namespace ZoomLa.SQLDAL
{
    // The site's SQLite database; the schema in App_Data is applied when the file is not there yet.
    public class SqlHelper
    {
        static SqliteConnection Open()
        {
            string app = HttpRuntime.AppDomainAppPath + "App_Data/";
            string cs = ConfigurationManager.ConnectionStrings["Connection"].ConnectionString.Replace("|DataDirectory|", app);
            // The file must be checked before Open, because opening creates an empty file and the
            // check would then always find it.
            bool fresh = !File.Exists(new SqliteConnectionStringBuilder(cs).DataSource);
            SqliteConnection conn = new SqliteConnection(cs);
            conn.Open();
            // If the script fails, the file already exists, so later opens will not run it again.
            if (fresh)
                Command(conn, File.ReadAllText(app + "PageStyle.sql")).ExecuteNonQuery();
            return conn;
        }

        static SqliteCommand Command(SqliteConnection conn, string sql, params SqliteParameter[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        public static DataTable ExecuteTable(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            {
                DataTable dt = new DataTable();
                // Fill reads every row before the connection is disposed, so the returned table is
                // still usable after the call.
                new SqliteDataAdapter(Command(conn, sql, parameters)).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Returns the number of rows changed; an UPDATE or DELETE that matches no id returns 0.
        /// </summary>
        public static int ExecuteSql(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
                return Command(conn, sql, parameters).ExecuteNonQuery();
        }
    }
}
