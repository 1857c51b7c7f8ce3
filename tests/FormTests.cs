/*
 * Covers form behaviour that needs no database: the tab count and title, and swapping the two
 * connection sides. It also checks that settings are saved to the config file with passwords kept
 * out of the plain XML, and that an older file with plain passwords still loads. The last test
 * checks that the link on the last tab reaches the system URL opener.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static tests.formdriver;

namespace tests
{
    public class FormTests
    {
        [Fact]
        public void start_shows_seven_tabs_and_version()
        {
            var f = open();
            Assert.Equal(7, get<TabControl>(f, "tabControl1").TabPages.Count);
            // The title must end with a space followed by the product version.
            Assert.EndsWith(" " + Application.ProductVersion, f.Text);
            f.Close();
        }

        [Fact]
        public void swap_exchanges_both_sides()
        {
            var f = open();
            set(f, "txtfwq", "s1"); set(f, "txtuser", "u1"); set(f, "txtpwd", "p1"); set(f, "comboBox1", "d1");
            set(f, "txtfwq2", "s2"); set(f, "txtuser2", "u2"); set(f, "txtpwd2", "p2"); set(f, "comboBox2", "d2");
            click(f, "buthw");
            // buthw must swap all four boxes of side 1 with those of side 2 in one click.
            Assert.Equal(new[] { "s2", "u2", "p2", "d2", "s1", "u1", "p1", "d1" }, Array.ConvertAll(
                new[] { "txtfwq", "txtuser", "txtpwd", "comboBox1", "txtfwq2", "txtuser2", "txtpwd2", "comboBox2" }, n => text(f, n)));
            f.Close();
        }

        static readonly string[] boxes = { "txtfwq", "txtfwq2", "txtpwd", "txtpwd2", "txtuser", "txtuser2", "comboBox1", "comboBox2" };

        [Fact]
        public void settings_are_saved_protected_and_loaded()
        {
            var f = open();
            foreach (string n in boxes) set(f, n, "v_" + n);
            // Closing the form writes configfile. The password text must not appear there
            // literally, while the user name must.
            f.Close();
            string xml = File.ReadAllText(configfile);
            Assert.DoesNotContain("v_txtpwd", xml);
            Assert.Contains("v_txtuser2", xml);
            // The form is built directly, because open() would delete the file just saved.
            var g = new sqlctrol.frm_twoser();
            g.Show();
            foreach (string n in boxes) Assert.Equal("v_" + n, text(g, n));
            g.Dispose();

            // 旧配置:明文密码原样读入
            var dt = new DataTable("数据库连接配置");
            foreach (string c in new[] { "服务器1", "服务器2", "密码1", "密码2", "用户1", "用户2", "数据库1", "数据库2" }) dt.Columns.Add(c);
            dt.Rows.Add("a", "b", "plain1", "plain2", "c", "d", "e", "f");
            // The file is written with its schema under the table and column names the form reads,
            // to match the older format.
            dt.WriteXml(configfile, XmlWriteMode.WriteSchema);
            g = new sqlctrol.frm_twoser();
            g.Show();
            Assert.Equal("plain1", text(g, "txtpwd"));
            Assert.Equal("plain2", text(g, "txtpwd2"));
            g.Dispose();
        }

        [Fact]
        public void link_goes_to_the_url_opener()
        {
            // The script that BROWSER points to writes its first argument into the file got, so
            // the test can read back which URL was opened.
            string got = Path.GetTempFileName(), script = got + ".sh";
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > " + got + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", script);
            var f = open();
            get<TabControl>(f, "tabControl1").SelectedIndex = 6;
            click(f, "tslbllink");
            // The opener runs in another process, so the test pumps messages until the file has
            // content.
            Assert.True(wait(() => File.ReadAllText(got).Length > 0));
            Assert.Equal("http://www.sample-soft.example/", File.ReadAllText(got).Trim());
            f.Close();
        }
    }
}
