/*
 * Reads single values from the main database with a SQLiteDataReader: one named field from an
 * arbitrary query, or a row count for a caller-supplied FROM clause. Both methods try up to three
 * times to open the connection, and both close the reader and connection in finally blocks, so an
 * exception in the query still releases the file.
 */
using System.Data;
using System.Data.SQLite;


namespace chineserhyme
{
    public class classReadField
    {
        public classReadField()
        { }
        /// <summary>
        /// Scans every row and overwrites the result each time, so it returns the named field of
        /// the last row, or an empty string when there are none; a field name absent from the
        /// result makes the indexer throw.
        /// </summary>
        public string readFieldSQL(string userSqlStr,string targetFieldName)
        {
            string fieldValueStr = "";
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();

            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            SQLiteCommand command = new SQLiteCommand(userSqlStr, conn);

            if (conn.State == System.Data.ConnectionState.Closed)
            {
                // The nested handlers give Open three tries: the inner catch retries after the
                // first failure, the outer catch retries after the second, and a third failure
                // lets the exception escape.
                try
                {
                    try
                    {
                        conn.Open();
                    }
                    catch
                    {
                        conn.Open();
                    }
                }
                catch
                {
                    conn.Open();
                }
            }
            
            SQLiteDataReader sdr = null;
            try
            {
                sdr = command.ExecuteReader();
                while (sdr.Read())
                {
                    fieldValueStr = sdr[targetFieldName].ToString();
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }

            return fieldValueStr;
        
        }

        public string readRecordAmount(string FromCause)
        {
            //此函数用于计算有多少条记录
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            // The caller supplies the rest of the statement, FROM included; passing "FROM t WHERE
            // x = 1" gives "SELECT COUNT(*) AS ROWAMOUNT FROM t WHERE x = 1".
            string userSqlStr = " SELECT COUNT(*) AS ROWAMOUNT " + FromCause;
            SQLiteCommand command = new SQLiteCommand(userSqlStr, conn);

            if (conn.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    try
                    {
                        conn.Open();
                    }
                    catch
                    {
                        conn.Open();
                    }
                }
                catch
                {
                    conn.Open();
                }
            }


            SQLiteDataReader sdr = null;
            string rowAmount;
            try
            {
                sdr = command.ExecuteReader();
                // With no GROUP BY in the caller's clause, COUNT(*) yields exactly one row, so one
                // Read is enough; the number comes back as text.
                sdr.Read();
                rowAmount = sdr["ROWAMOUNT"].ToString();
            }
            finally
            {
                if (sdr != null)
                    sdr.Close();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return rowAmount;
        }
    }


}
