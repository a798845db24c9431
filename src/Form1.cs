/*
 * Lets the user fetch an index page and read its chapters. The button loads the page from textBox1
 * using the encoding in textBox2 and has htmlTools group its links into string[,] arrays, with
 * column 0 the URL and column 1 the link text. comboBox1 gets one item per array in the same
 * order, and listBox1 gets one row per link of the chosen array. Picking a row fetches that URL
 * and shows the extracted text in textBox3.
 */
using System;
using System.Windows.Forms;

namespace novelcollection
{
    public partial class Form1 : Form
    {
        HtmlTools htmlTools = new HtmlTools();

        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                String html = htmlTools.getHtml(textBox1.Text, textBox2.Text);
                // getlink adds to linkArrays, so the previous list goes first.
                comboBox1.Items.Clear();
                listBox1.Items.Clear();
                htmlTools.linkArrays.Clear();
                htmlTools.getlink(html, textBox1.Text);
                foreach (string[,] links in htmlTools.linkArrays)
                {
                    // A group of three links whose first text is "第一章 出山" is labelled "3个链接 第一章
                    // 出山".
                    comboBox1.Items.Add(links.GetLength(0) + "个链接 " + links[0, 1]);
                }
                // Setting SelectedIndex raises comboBox1_SelectedIndexChanged, which fills
                // listBox1 with the first group.
                if (comboBox1.Items.Count > 0)
                    comboBox1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            // Returns early after the item clear, which leaves nothing selected.
            if (comboBox1.SelectedIndex < 0)
                return;
            string[,] links = (string[,])htmlTools.linkArrays[comboBox1.SelectedIndex];
            for (int i = 0; i < links.GetLength(0); i++)
            {
                listBox1.Items.Add(links[i, 1]);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                return;
            // The current comboBox1 index picks the group, because listBox1's rows match that
            // group's rows one for one.
            string[,] links = (string[,])htmlTools.linkArrays[comboBox1.SelectedIndex];
            try
            {
                textBox3.Text = htmlTools.contentget(htmlTools.getHtml(links[listBox1.SelectedIndex, 0], textBox2.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
