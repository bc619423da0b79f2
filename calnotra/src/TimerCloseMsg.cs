/*
 * Closes an open form of this program about two seconds after a timer starts, by matching the
 * form's caption against the static msgtitle. StartKiller creates a new WinForms timer on each
 * call, while StartKillMsg reuses the shared System.Timers.Timer CloseTimer, whose handler runs on
 * a thread-pool thread. Both paths call KillMessageBox, which runs FindWindow and then
 * PostMessage. The form to close must already be open, with that exact caption, when the timer
 * fires.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace calnotra
{
    class TimerCloseMsg
    {
        public const int WM_CLOSE = 0x0010;
        // Mono 没有 user32.dll：在本程序打开的窗口中按标题查找，关闭时调用 Close
        internal static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            // The first open form whose Text equals the title exactly is chosen. If no form
            // matches, IntPtr.Zero is returned and nothing is closed.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == lpWindowName)
                    return f.Handle;
            }
            return IntPtr.Zero;
        }
        public static int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            Form f = Control.FromHandle(hWnd) as Form;
            // Nothing happens unless the handle belongs to a Form and the message is WM_CLOSE.
            if (f == null || msg != WM_CLOSE)
                return 0;
            // BeginInvoke queues Close on the form's own UI thread, which matters because theout
            // is called from a timer thread.
            f.BeginInvoke(new MethodInvoker(f.Close));
            return 1;
        }

        public static string msgtitle="提示";
        //自动关闭MessageBox.Show弹出窗口的方法 启动开始
        //方法一
        public static void StartKiller()
        {
            Timer timer = new Timer();
            timer.Interval = 2000; //读秒，2秒
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();
        }
        public static void StartKiller(string msg)
        {
            // An empty msg keeps the previous title, and any title set here stays in the static
            // field for later calls.
            if (msg != "")
            {
                msgtitle = msg;
            }
            Timer timer = new Timer();
            timer.Interval = 2000; //读秒，2秒
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();
        }
        //方法二
        public static System.Timers.Timer CloseTimer = new System.Timers.Timer(2000);//设置定时时间2秒
        public static void StartKillMsg()
        {
            CloseTimer.Elapsed += new System.Timers.ElapsedEventHandler(theout);//到达事件时触发执行
            // With AutoReset off, each Start raises Elapsed once.
            CloseTimer.AutoReset = false;//只执行一次
            CloseTimer.Enabled = true;
            CloseTimer.Start();
        }
        public static void theout(object source, System.Timers.ElapsedEventArgs e)
        {
            KillMessageBox();//关闭对话框 
            CloseTimer.Stop();//设置的事件到达后停止计时器
        }
        public static void Timer_Tick(object sender, EventArgs e)
        {
            KillMessageBox();  //关闭对话框
            ((Timer)sender).Stop();
        }
        public static void KillMessageBox()
        {
            IntPtr ptrWnd = FindWindow(null, msgtitle);   //消息框的标题      
            if (ptrWnd != IntPtr.Zero)
            {
                PostMessage(ptrWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
