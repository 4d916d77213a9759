using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace expl
{
    class Form1 : Form
    {
        string dir;
        ListBox listBox = new ListBox();

        /// <summary>
        /// Lists the folders, then the files (all, or those of the "|"-separated types), each in name order.
        /// </summary>
        public Form1(string[] args)
        {
            dir = args[0];
            Text = dir;
            listBox.Dock = DockStyle.Fill;
            List<string> files = new List<string>();
            foreach (string type in (args.Length == 2 ? args[1] : "*").Split('|'))
            {
                files.AddRange(Directory.GetFiles(dir, type));
            }
            foreach (string[] paths in new string[][] { Directory.GetDirectories(dir), files.ToArray() })
            {
                Array.Sort(paths);
                foreach (string path in paths)
                {
                    listBox.Items.Add(Path.GetFileName(path));
                }
            }
            listBox.DoubleClick += Choose;
            listBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Choose(sender, e);
                }
            };
            Controls.Add(listBox);
        }

        /// <summary>
        /// Writes the selected item's path for the calling script, then ends the program.
        /// </summary>
        void Choose(object sender, EventArgs e)
        {
            if (listBox.SelectedItem == null)
            {
                return;
            }
            Console.WriteLine(Path.Combine(dir, (string)listBox.SelectedItem));
            Close();
        }
    }
}
