/*
 * Runs the form against the SQL Server endpoint. It covers connecting with a good password, a
 * wrong password and an empty server box, and loading database lists, including after the server
 * drops the connection. It also checks parse-only checks on each side, running SQL behind an
 * OK/Cancel confirmation, and the seven menu scripts from the resources.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;
using static tests.formdriver;

namespace tests
{
    public class ServerTests
    {
        static ServerTests()
        {
            // sqlt_a gets one table to query, and sqlt_b is left empty because makedb skips a null
            // batch.
            makedb("sqlt_a", "create table t1 (id int primary key, name varchar(20))");
            makedb("sqlt_b", null);
        }

        [Fact]
        public void connect_good_wrong_and_empty()
        {
            var f = connected("sqlt_a", "sqlt_b");
            set(f, "txtpwd", "wrong");
            click(f, "butcon1");
            // Connecting runs on a worker thread, so the test waits for the message. tss1's text
            // is the failure message if the wait times out.
            Assert.True(wait(() => text(f, "tss1").Contains("Login failed for user 'sa'.")), text(f, "tss1"));
            f.Close();

            f = open();
            set(f, "txtfwq", "");
            click(f, "butcon1");
            // With the server box empty no connection is tried: focus returns to txtfwq and tss2
            // shows con1.
            Assert.True(get<Control>(f, "txtfwq").Focused);
            Assert.Equal("con1", text(f, "tss2"));
            f.Close();
        }

        [Fact]
        public void load_lists_databases()
        {
            var f = connected("sqlt_a", "sqlt_b");
            click(f, "butload");
            // The test waits for isBusy to clear as well as the list, because the form ignores
            // clicks while a worker runs.
            Assert.True(wait(() => get<ComboBox>(f, "comboBox1").Items.Contains("sqlt_b") && !busy(f)));
            click(f, "button1");
            Assert.True(wait(() => get<ComboBox>(f, "comboBox2").Items.Contains("sqlt_a") && !busy(f)));
            // 连接断开时 load 显示错误, 程序不退出
            sql("master", "select pg_terminate_backend(pid) from pg_stat_activity where datname = 'sqlt_a'");
            click(f, "butload");
            // The ended backend makes the next load fail, and the server's "terminating
            // connection" text must reach tss1 without closing the form.
            Assert.True(wait(() => text(f, "tss1").Contains("terminating connection") && !busy(f)), text(f, "tss1"));
            f.Close();
        }

        [Fact]
        public void check_sql_only_parses()
        {
            var f = connected("sqlt_a", "sqlt_b");
            set(f, "txtsql", "selec 1");
            click(f, "tsbutfx1");
            Assert.Contains("syntax error", text(f, "tss1"));
            set(f, "txtsql", "create table parsed_only (a int)");
            click(f, "tsbutfx2");
            Assert.Equal("完成", text(f, "tslmsg"));
            // Parse-only must not create the table, which is checked through sqlt_b's sysobjects.
            Assert.Equal(0, sql("sqlt_b", "select name from sysobjects where name = 'parsed_only'").Rows.Count);
            // 库2分析出错: 显示错误, 并且之后的执行不再只做分析
            set(f, "txtsql", "selec 1");
            click(f, "tsbutfx2");
            Assert.Contains("syntax error", text(f, "tss1"));
            set(f, "txtsql", "create table after_parse (a int)");
            // answer must be armed before the click, because the confirmation box blocks inside
            // the click handler.
            answer(DialogResult.OK);
            click(f, "toolStripButton1");
            // One row proves side 2 left parse-only mode after its failed check.
            Assert.Equal(1, sql("sqlt_b", "select name from sysobjects where name = 'after_parse'").Rows.Count);
            f.Close();
        }

        [Fact]
        public void run_sql_after_ok_only()
        {
            var f = connected("sqlt_a", "sqlt_b");
            set(f, "txtsql", "select count(*) as n from t1");
            answer(DialogResult.OK);
            click(f, "tssrun1");
            // count(*) comes back as a 64-bit value, hence 0L.
            Assert.Equal(0L, ((DataSet)get<DataGrid>(f, "dataGrid4").DataSource).Tables[0].Rows[0]["n"]);
            set(f, "txtsql", "selec 1");
            answer(DialogResult.OK);
            click(f, "tssrun1");
            Assert.Contains("syntax error", text(f, "tss1"));
            set(f, "txtsql", "create table ran (a int)");
            // Cancel must skip execution entirely; the same batch then runs after OK.
            answer(DialogResult.Cancel);
            click(f, "toolStripButton1");
            Assert.Equal(0, sql("sqlt_b", "select name from sysobjects where name = 'ran'").Rows.Count);
            answer(DialogResult.OK);
            click(f, "toolStripButton1");
            Assert.Equal(1, sql("sqlt_b", "select name from sysobjects where name = 'ran'").Rows.Count);
            f.Close();
        }

        [Fact]
        public void menu_scripts_run_and_return_rows()
        {
            var f = connected("sqlt_a", "sqlt_b");
            for (int i = 1; i <= 7; i++)
            {
                click(f, "tsmenu0" + i);
                // Each menu item must put resource string sql_tsmenu0N into txtsql exactly.
                Assert.Equal(new System.Resources.ResourceManager("sqlctrol.Properties.Resources", typeof(sqlctrol.frm_twoser).Assembly).GetString("sql_tsmenu0" + i), text(f, "txtsql"));
                answer(DialogResult.OK);
                click(f, "tssrun1");
                // Every menu script must return at least one row on sqlt_a.
                Assert.NotEqual(0, ((DataSet)get<DataGrid>(f, "dataGrid4").DataSource).Tables[0].Rows.Count);
            }
            f.Close();
        }
    }
}
