/*
 * Fills WinForms list controls from the first one or two columns of a SQLite query, appending one
 * item per row without clearing what the controls already hold.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;


namespace chineserhyme
{
    public class classBindListBox
    {
        


        /// <summary>
        /// Row i adds column 0 to the list box and column 1 to the combo box, so when both start
        /// empty their item indexes line up; a query with fewer than two columns throws on the
        /// first row.
        /// </summary>
        public void BindListBoxAndCombBox(ListBox ListBox1, ComboBox comboBox1, string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                ListBox1.Items.Add(dt.Rows[i][0].ToString());
                comboBox1.Items.Add(dt.Rows[i][1].ToString());
            }
            if (conn.State == ConnectionState.Open)
                conn.Close();
        
        
        }


        /// <summary>
        /// This single-column variant adds only column 0 to the list box.
        /// </summary>
        public void Bind(ListBox ListBox1, string userQuery)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();

            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            DataTable dt = new DataTable();
            SQLiteDataAdapter da = new SQLiteDataAdapter(userQuery, conn);
            da.Fill(dt);
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                ListBox1.Items.Add(dt.Rows[i][0].ToString());

            }
            if (conn.State == ConnectionState.Open)
                conn.Close();


        }
    }
}
