/*
 * Lists every PageStyle row ordered by id, and deletes one row by id.
 */
using System.Data;
using Mono.Data.Sqlite;
using ZoomLa.SQLDAL;

namespace ZoomLa.BLL
{
    public class B_PageStyle
    {
        public DataTable GetPagestylelist()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM PageStyle ORDER BY id");
        }

        public void DelPagestyle(int id)
        {
            // An id with no row deletes nothing.
            SqlHelper.ExecuteSql("DELETE FROM PageStyle WHERE id = @id", new SqliteParameter("@id", id));
        }
    }
}
