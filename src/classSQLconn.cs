/*
 * Builds SQLite connection strings for two database files, chineseRhyme.db and data.db, both
 * located in the process's current working directory at the moment of the call.
 */
using System.Data.SQLite;

namespace chineserhyme
{
    public class classSQLconn
    {
        public classSQLconn()
        { }

        /// <summary>
        /// 获取sqlite连接
        /// </summary>
        public SQLiteConnection sqLiteConn(string userConnStr)
        {
            // The connection is returned unopened; the caller owns opening and disposing it.
            SQLiteConnection conn = new SQLiteConnection(userConnStr);
            return conn;
        }

        public string sqliteConnStr()
        { 
            SQLiteConnectionStringBuilder sqLitBuilders = new SQLiteConnectionStringBuilder();
            //连接文件路径
            string directoryStr = System.IO.Directory.GetCurrentDirectory();
            //文件名称
            string fileName = "chineseRhyme.db";


            // Because the path comes from the current directory rather than the executable's
            // folder, any change of working directory before this call points later connections at
            // a different file.
            string connStr = directoryStr + @"\" + fileName;
            sqLitBuilders.DataSource = connStr;
            return sqLitBuilders.ToString();
        }

        public string sqliteConnStrExternal()
        {
            SQLiteConnectionStringBuilder sqLitBuilders = new SQLiteConnectionStringBuilder();
            //连接文件路径
            string directoryStr = System.IO.Directory.GetCurrentDirectory();
            //文件名称
            string fileName = "data.db";


            string connStr = directoryStr + @"\" + fileName;
            sqLitBuilders.DataSource = connStr;
            return sqLitBuilders.ToString();
        }
    
    
    
    }
}
