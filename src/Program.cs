/*
 * Checks the command-line arguments before opening any window: it prints usage for no arguments or
 * a help flag, rejects a directory that does not exist, and checks an optional file-type pattern.
 * Only valid input reaches Form1, which gets the raw argument array.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace expl
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string helpStr = "列举指定目录里的文件夹和文件并返回所选项目的路径\r\n\r\n用法:\r\nexpl.exe 目录 [文件类型]\r\n\r\n例子:\r\nexpl.exe \"D:\\test\" 列举D:\\test目录里的文件夹和所有类型的文件\r\nexpl.exe \"D:\\test\" *.exe 列举D:\\test目录里的文件夹和扩展名为.exe的文件\r\nexpl.exe \"D:\\test\" \"*.txt|*.jpg\" 列举D:\\test目录里的文件夹和扩展名为.txt及.jpg的文件";
            // A help flag is only recognised as the first argument.
            if (args.Length == 0 || args[0] == "/?" || args[0] == "--help")
            {
                Console.WriteLine(helpStr);
                return;
            }
            if (!Directory.Exists(args[0]))
            {
                Console.WriteLine("指定目录不存在或路径错误");
                return;
            }
            // Accepts one or more "*.ext" items joined by "|", with letters or digits only,
            // ignoring case. For example, "*.txt|*.JPG" matches, while "txt" or "*.t xt" fails.
            Regex typeRe = new Regex("^\\*\\.[a-z\\d]+(\\|\\*\\.[a-z\\d]+)*$", RegexOptions.IgnoreCase);
            Match match = null;
            if (args.Length == 2)
            {
                match = typeRe.Match(args[1]);
            }
            // With three or more arguments, match stays null, so the unrecognised-type message is
            // printed.
            if (args.Length == 1 || (match != null && match.Success))
            {
                Application.Run(new Form1(args));
            }
            else
            {
                Console.WriteLine("指定文件类型无法识别");
            }
        }
    }
}
