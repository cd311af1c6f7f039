using System;
using System.IO;
using System.Windows.Forms;
using chineserhyme;

static class Program
{
    /// <summary>
    /// Applies the schema in the working directory, adds each "拼音 声调 汉字" triple given on the
    /// command line, and shows the rhyme characters with their pinyin.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        new classExecSQLComm().execSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chineseRhyme.sql")));
        for (int i = 0; i + 2 < args.Length; i += 3)
            new classInsertRecord().rhymeTable(args[i], args[i + 1], args[i + 2]);

        Form form = new Form();
        ListBox listBox1 = new ListBox { Dock = DockStyle.Fill };
        ComboBox comboBox1 = new ComboBox { Dock = DockStyle.Top };
        form.Controls.Add(listBox1);
        form.Controls.Add(comboBox1);
        new classBindListBox().BindListBoxAndCombBox(listBox1, comboBox1,
            "SELECT " + classGlobal.rhymeChinesWord + "," + classGlobal.rhymePinYin + " FROM " + classGlobal.rhymeTableName);
        form.Text = new classReadField().readRecordAmount("FROM " + classGlobal.rhymeTableName);
        Application.Run(form);
    }
}
