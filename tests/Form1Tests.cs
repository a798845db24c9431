/*
 * Drives Form1 through its controls against StubSite. Loading the stub index should list two
 * groups, largest first. Picking a chapter should show its text, switching groups should refill
 * the list, and a second load should keep two groups rather than four.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace novelcollection.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void ListsTheChaptersOfAnIndexAndShowsTheChosenOne()
        {
            using (Form1 form = new Form1())
            {
                // PerformClick does nothing unless the button can be selected, which needs the
                // form to be shown.
                form.Show();
                Button button1 = (Button)form.Controls["button1"];
                ComboBox comboBox1 = (ComboBox)form.Controls["comboBox1"];
                ListBox listBox1 = (ListBox)form.Controls["listBox1"];
                // textBox2 stays empty, so the page's own charset is used.
                form.Controls["textBox1"].Text = StubSite.Root + "book/index.html";
                button1.PerformClick();

                Assert.Equal(new[] { "3个链接 第一章 出山", "1个链接 玄幻小说" }, comboBox1.Items.Cast<string>());
                Assert.Equal(new[] { "第一章 出山", "第二章 进城", "第三章 归来" }, listBox1.Items.Cast<string>());
                listBox1.SelectedIndex = 1;
                Assert.Equal("城门高大，人来人往。\r\n　　少年在城里找了一家小客栈住下。\r\n　　夜里，他听见窗外有人低声说话。",
                    form.Controls["textBox3"].Text);

                comboBox1.SelectedIndex = 1;
                Assert.Equal(new[] { "玄幻小说" }, listBox1.Items.Cast<string>());
                // A second load replaces the list instead of adding to it.
                button1.PerformClick();
                Assert.Equal(2, comboBox1.Items.Count);
            }
        }
    }
}
