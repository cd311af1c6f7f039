/*
 * Checks that classBindListBox appends query rows to controls without clearing what they already
 * hold. The list box takes column zero and the combo box takes column one.
 */
using System.Linq;
using System.Windows.Forms;
using chineserhyme;
using Xunit;

namespace tests
{
    public class BindListBoxTests : RhymeDbTest
    {
        [Fact]
        public void BindListBoxFillsControlsAppending()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("dong", "1", "东");
            insert.rhymeTable("feng", "1", "风");
            ListBox listBox = new ListBox();
            ComboBox comboBox = new ComboBox();
            listBox.Items.Add("旧");
            comboBox.Items.Add("jiu");
            classBindListBox bind = new classBindListBox();
            string query = "SELECT 汉字, 拼音 FROM " + classGlobal.rhymeTableName + " ORDER BY rowid";

            // The list ends as 旧 plus 东 and 风 from each of the two calls, while the combo box gets
            // rows only from BindListBoxAndCombBox.
            bind.BindListBoxAndCombBox(listBox, comboBox, query);
            bind.Bind(listBox, query);

            Assert.Equal(new object[] { "旧", "东", "风", "东", "风" }, listBox.Items.Cast<object>());
            Assert.Equal(new object[] { "jiu", "dong", "feng" }, comboBox.Items.Cast<object>());
        }
    }
}
