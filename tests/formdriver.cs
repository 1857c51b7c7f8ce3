using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using sqlctrol;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // 驱动真实窗体:显示、填框、点按钮、泵消息
    static class formdriver
    {
        public static string configfile = Path.Combine(Application.StartupPath, "dbconfig.xml");

        public static frm_twoser open()
        {
            File.Delete(configfile);
            frm_twoser f = new frm_twoser();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static T get<T>(frm_twoser f, string name)
        {
            return (T)typeof(frm_twoser).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        public static void set(frm_twoser f, string name, string text)
        {
            get<Control>(f, name).Text = text;
        }

        public static string text(frm_twoser f, string name)
        {
            object o = get<object>(f, name);
            return o is Control ? ((Control)o).Text : ((ToolStripItem)o).Text;
        }

        public static void click(frm_twoser f, string name)
        {
            object o = get<object>(f, name);
            if (o is Button) ((Button)o).PerformClick(); else ((ToolStripItem)o).PerformClick();
            Application.DoEvents();
        }

        // 泵消息直到条件成立
        public static bool wait(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }
    }
}
