/*
 * Drives the real frm_twoser from xUnit on the test thread. It reads the form's private fields by
 * reflection, sets their text and clicks buttons or tool strip items. It pumps messages while
 * worker threads finish and answers modal message boxes with a timer. Test databases are created
 * and queried through SqlClient as sa. Tests run one at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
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
        /// <summary>
        /// The config file lives next to the executable. open() deletes it so every form starts
        /// without saved settings.
        /// </summary>
        public static string configfile = Path.Combine(Application.StartupPath, "dbconfig.xml");

        public static frm_twoser open()
        {
            File.Delete(configfile);
            frm_twoser f = new frm_twoser();
            f.Show();
            // DoEvents lets the form's startup handlers run before the test touches controls.
            Application.DoEvents();
            return f;
        }

        public static T get<T>(frm_twoser f, string name)
        {
            // The name must match a private instance field exactly. Otherwise GetField returns
            // null and the GetValue call throws NullReferenceException.
            return (T)typeof(frm_twoser).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        public static void set(frm_twoser f, string name, string text)
        {
            get<Control>(f, name).Text = text;
        }

        public static string text(frm_twoser f, string name)
        {
            object o = get<object>(f, name);
            // Tool strip items are not Controls, hence the two branches. Any other field type
            // throws InvalidCastException.
            return o is Control ? ((Control)o).Text : ((ToolStripItem)o).Text;
        }

        public static void click(frm_twoser f, string name)
        {
            object o = get<object>(f, name);
            // PerformClick runs the handler synchronously, and DoEvents then handles what it
            // posted.
            if (o is Button) ((Button)o).PerformClick(); else ((ToolStripItem)o).PerformClick();
            Application.DoEvents();
        }

        // 替身SQL Server (stubs/sqlserver/start.sh 的默认设置)
        public static string server = "localhost," + (Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "1433");
        /// <summary>
        /// The password falls back to the default when SQLSTUB_PASSWORD is unset. The server value
        /// uses SqlClient's "host,port" form.
        /// </summary>
        public static string password = Environment.GetEnvironmentVariable("SQLSTUB_PASSWORD") ?? "sqlctrol_sa1";

        public static DataTable sql(string database, string batch)
        {
            // With pooling off, each call's connection is closed on return instead of staying in a
            // pool.
            using (var c = new SqlConnection("Data Source=" + server + ";Initial Catalog=" + database + ";User ID=sa;Password=" + password + ";Pooling=false"))
            {
                var dt = new DataTable();
                new SqlDataAdapter(batch, c).Fill(dt);
                return dt;
            }
        }

        // 新建测试库并执行建表脚本
        public static void makedb(string name, string batch)
        {
            // "with (force)" ends connections still using the database, so it can be dropped and
            // recreated.
            sql("master", "drop database if exists " + name + " with (force)");
            sql("master", "create database " + name);
            if (batch != null) sql(name, batch);
        }

        // 打开窗体并连接两边
        public static frm_twoser connected(string db1, string db2)
        {
            var f = open();
            set(f, "txtfwq", server); set(f, "txtuser", "sa"); set(f, "txtpwd", password); set(f, "comboBox1", db1);
            set(f, "txtfwq2", server); set(f, "txtuser2", "sa"); set(f, "txtpwd2", password); set(f, "comboBox2", db2);
            click(f, "butcon1");
            // If the wait times out, tss1's text becomes the assert message, so a failed connect
            // shows its error.
            Assert.True(wait(() => text(f, "tss2") == "库1连接成功!" && !busy(f)), text(f, "tss1"));
            click(f, "butcon2");
            Assert.True(wait(() => text(f, "tss3") == "库2连接成功!" && !busy(f)), text(f, "tss1"));
            return f;
        }

        // 连接或load的工作线程还在运行时, 窗体不接受新的点击
        public static bool busy(frm_twoser f)
        {
            return get<bool>(f, "isBusy");
        }

        // 下一个消息框按 r 回答
        public static void answer(DialogResult r)
        {
            // Modal dialogs run their own message loop, which still fires this timer. Every 100 ms
            // it looks for an open form other than frm_twoser, sets its DialogResult to r to close
            // it, and stops. If no dialog appears, the timer keeps running and answers a later
            // one.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms)
                {
                    if (!(m is frm_twoser)) { t.Stop(); m.DialogResult = r; return; }
                }
            };
            t.Start();
        }

        // 泵消息直到条件成立
        public static bool wait(Func<bool> done, int ms = 20000)
        {
            // Checks the condition, pumps messages and sleeps 20 ms until it holds or ms (20
            // seconds by default) pass. The final call returns the condition's state at the
            // deadline.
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
