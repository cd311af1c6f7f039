/*
 * Starts external processes with hidden windows and redirected streams, optionally writes one line
 * of input to them, then releases the Process object.
 */
using System.Diagnostics;

namespace chineserhyme
{
    public class classCMD
    {
        //声明变量
        private Process proc = null;

        //构造函数
        public classCMD()
        {
            proc = new Process();
        }

        /// <summary>
        /// Reuses the Process held in the field, so consecutive calls reconfigure and restart the
        /// same instance; the command string reaches cmd.exe through its standard input.
        /// </summary>
        public void RunCmd(string cmd)
        {
            //设置命令参数
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.FileName = "cmd.exe";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.Start(); //启动程序
            proc.StandardInput.WriteLine(cmd);
            //注意上面用到的是“WriteLine”而不是“Write”
            proc.Close();
        }

        public void RunProgram(string programName, string cmd)
        {
            // A local Process shadows the field here, so this overload never touches the instance
            // that RunCmd uses.
            Process proc = new Process();
            //设置要启动的应用程序（外部程序名）
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.FileName = programName;
            //是否使用操作系统外壳程序启动进程
            proc.StartInfo.UseShellExecute = false;
            //是否从流中读取
            proc.StartInfo.RedirectStandardError = true;
            //是否写入流
            proc.StartInfo.RedirectStandardInput = true;
            //是否从流中读取
            proc.StartInfo.RedirectStandardOutput = true;
            //启动程序
            proc.Start();

            // An empty cmd, as passed by the one-argument overload, starts the program without
            // sending any input.
            if (cmd.Length != 0)
            {
                proc.StandardInput.WriteLine(cmd);
            }
            //向cmd窗体发送输入信息，相当于输入cmd命令回车

            //关闭cmd对象实例
            proc.Close();
        }

        public void RunProgram(string programName)
        {
            RunProgram(programName,"");
        }

    }
}
