/*
 * Runs a caller-supplied SELECT against the application's SQLite database and copies the resulting
 * DataTable into plain arrays of several shapes: the first column as strings, as GB2312-decoded
 * blobs or as integers, the first row as strings, or the whole grid as a two-dimensional string
 * array. Every method builds its own connection from classSQLconn and lets SQLiteDataAdapter.Fill
 * run the query. Most methods convert cells with ToString, so DBNull cells come back as empty
 * strings. No state is kept between calls, and only BindRowColumnExternal reads a different
 * database file.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace chineserhyme
{
    public class classBindArray
    {
        /// <summary>
        /// Returns one string per result row, taken from column 0, and ignores any extra columns; a
        /// query with no rows yields an empty array, not null.
        /// </summary>
        public string[] BindFromDB(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            string[] userArrary = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                userArrary[i] = dt.Rows[i][0].ToString();
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        /// <summary>
        /// Works like BindFromDB, but expects column 0 to hold raw bytes and decodes them as GB2312
        /// text instead of calling ToString.
        /// </summary>
        public string[] BindFromDBII(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            string[] userArrary = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The cast needs a blob cell; a DBNull or text cell throws InvalidCastException
                // and aborts the whole call.
                byte[] utfByte = (byte[])dt.Rows[i][0];
                // A zero-length blob leaves that slot null rather than empty, so callers must
                // expect null entries.
                if (utfByte.Length > 0)
                    userArrary[i] = System.Text.Encoding.GetEncoding("GB2312").GetString(utfByte, 0, utfByte.Length);
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        /// <summary>
        /// Reads column 0 as integers; Convert.ToInt32 throws on non-numeric text.
        /// </summary>
        public int[] BindColumnInt(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            // A value outside the Int32 range makes Convert.ToInt32 throw OverflowException; an
            // empty result gives a zero-length array.
            int[] userArrary = new int[dt.Rows.Count];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A null cell becomes an empty string here, which Convert.ToInt32 rejects.
                    userArrary[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                }
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        /// <summary>
        /// Gives the same result as BindFromDB: column 0 of each row as text, one entry per row.
        /// </summary>
        public string[] BindColumn(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            string[] userArrary = new string[dt.Rows.Count];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userArrary[i] = dt.Rows[i][0].ToString();
                }
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        /// <summary>
        /// Returns only the first result row, one string per column; later rows are filled into the
        /// table but ignored.
        /// </summary>
        public string[] BindRow(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            // The array is sized by column count before the row check, so a query with no rows
            // still returns an array of that length filled with nulls; for example, two selected
            // columns and no match give {null, null}.
            string[] userArrary = new string[dt.Columns.Count];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    userArrary[i] = dt.Rows[0][i].ToString();
                }
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        /// <summary>
        /// Copies the full result into a [row, column] grid; for 3 rows of 2 columns, cell [2, 1]
        /// holds the third row's second column.
        /// </summary>
        public string[,] BindRowColumn(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            string[,] userArrary = new string[dt.Rows.Count, dt.Columns.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                    userArrary[i, j] = dt.Rows[i][j].ToString();
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }

        public string[,] BindRowColumnExternal(string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            // Reads from the separate external database file instead of the main one; otherwise it
            // is identical to BindRowColumn.
            string userConnStr = sqlCon.sqliteConnStrExternal();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            string[,] userArrary = new string[dt.Rows.Count, dt.Columns.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                    userArrary[i, j] = dt.Rows[i][j].ToString();
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
            return userArrary;
        }


    }
}
