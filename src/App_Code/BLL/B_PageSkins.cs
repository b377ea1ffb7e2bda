/*
 * Reads, inserts and updates single rows of the PageStyle table, mapping each column to a field of
 * M_PageSkins. Each call goes through SqlHelper, which opens its own connection for that one
 * statement. Insert and update take their values from one shared parameter array, so column names,
 * placeholders and fields must stay in step across the three.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using ZoomLa.Model;
using ZoomLa.SQLDAL;

namespace ZoomLa.BLL
{
    // The page styles, in the same table as B_PageStyle.
    public class B_PageSkins
    {
        /// <summary>
        /// With no matching row this returns a new model with its starting values (empty strings,
        /// IsDefault 0) and id 0, not null. So a caller cannot tell a missing row from an empty one
        /// without checking id.
        /// </summary>
        public M_PageSkins GetSelect(int id)
        {
            M_PageSkins model = new M_PageSkins();
            DataTable dt = SqlHelper.ExecuteTable("SELECT * FROM PageStyle WHERE id = @id", new SqliteParameter("@id", id));
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                // The id comes from the argument, not the row; it is set only when a row was
                // found.
                model.id = id;
                // A NULL column reads as an empty string, because the text of DBNull is empty.
                model.Stylename = row["Stylename"].ToString();
                model.StyleUrl = row["StyleUrl"].ToString();
                model.DefaultTemplate = row["DefaultTemplate"].ToString();
                model.NodeTemplate = row["NodeTemplate"].ToString();
                model.ShowImg = row["ShowImg"].ToString();
                model.IsDefault = Convert.ToInt32(row["IsDefault"]);
            }
            return model;
        }

        /// <summary>
        /// Clears the default flag on every row. A later GetUpdate or GetInsert with IsDefault 1
        /// then leaves that row as the only one flagged.
        /// </summary>
        public void GetUpdateDefault()
        {
            SqlHelper.ExecuteSql("UPDATE PageStyle SET IsDefault = 0");
        }

        /// <summary>
        /// Matches on model.id; an id with no row changes nothing and gives no error.
        /// </summary>
        public void GetUpdate(M_PageSkins model)
        {
            SqlHelper.ExecuteSql("UPDATE PageStyle SET Stylename = @Stylename, StyleUrl = @StyleUrl, DefaultTemplate = @DefaultTemplate, "
                + "NodeTemplate = @NodeTemplate, ShowImg = @ShowImg, IsDefault = @IsDefault WHERE id = @id", Parameters(model));
        }

        /// <summary>
        /// The id column is not listed, so model.id is ignored and the table fills the id itself.
        /// </summary>
        public void GetInsert(M_PageSkins model)
        {
            SqlHelper.ExecuteSql("INSERT INTO PageStyle (Stylename, StyleUrl, DefaultTemplate, NodeTemplate, ShowImg, IsDefault) "
                + "VALUES (@Stylename, @StyleUrl, @DefaultTemplate, @NodeTemplate, @ShowImg, @IsDefault)", Parameters(model));
        }

        static SqliteParameter[] Parameters(M_PageSkins model)
        {
            return new SqliteParameter[] {
                new SqliteParameter("@id", model.id),
                new SqliteParameter("@Stylename", model.Stylename),
                new SqliteParameter("@StyleUrl", model.StyleUrl),
                new SqliteParameter("@DefaultTemplate", model.DefaultTemplate),
                new SqliteParameter("@NodeTemplate", model.NodeTemplate),
                new SqliteParameter("@ShowImg", model.ShowImg),
                new SqliteParameter("@IsDefault", model.IsDefault)
            };
        }
    }
}
