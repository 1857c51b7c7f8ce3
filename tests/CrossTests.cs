/*
 * Checks the procedure, simple table and detailed table comparison tabs of frm_twoser. Two
 * databases with known differences are compared, and each result is read from that tab's grid.
 * Another test confirms that none of these tabs runs until side 1 is connected.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static tests.formdriver;

namespace tests
{
    public class CrossTests
    {
        static CrossTests()
        {
            // diffp's body differs between the databases, samep is identical and onlyp exists only
            // here. Table t has extra only here and b with another type, and only2 exists only in
            // sqlt_p2.
            makedb("sqlt_p1", @"create procedure onlyp() language plpgsql as $$ begin end $$;
create procedure diffp() language plpgsql as $$ begin end $$;
create procedure samep() language plpgsql as $$ begin end $$;
create table t (a int, b int, extra int)");
            makedb("sqlt_p2", @"create procedure diffp() language plpgsql as $$ begin perform 1; end $$;
create procedure samep() language plpgsql as $$ begin end $$;
create table t (a int, b varchar(10));
create table only2 (z int)");
        }

        // 切到该页, 点执行对比, 读网格里的表
        static string[] run(sqlctrol.frm_twoser f, int tab, string button, string grid, params string[] cols)
        {
            // Each comparison button works on its own tab, so the tab is selected before clicking.
            get<TabControl>(f, "tabControl1").SelectedIndex = tab;
            click(f, button);
            var dt = (DataTable)get<DataGrid>(f, grid).DataSource;
            // Each row's chosen columns are joined with '|' and sorted, so the asserts do not
            // depend on the order the form fills the grid.
            return dt.Rows.Cast<DataRow>().Select(r => string.Join("|", cols.Select(c => r[c].ToString()))).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void compare_procedures()
        {
            var f = connected("sqlt_p1", "sqlt_p2");
            // samep is identical on both sides, so it must produce no row.
            Assert.Equal(new[] { "内容不同|diffp", "库2没有|onlyp" }, run(f, 2, "tsbutsp", "dataGrid1", "比较结果", "存储过程"));
            f.Close();
        }

        [Fact]
        public void compare_tables_simple()
        {
            var f = connected("sqlt_p1", "sqlt_p2");
            Assert.Equal(new[] { "列不同|t|b", "库1没有表|only2|", "库2没有列|t|extra" }, run(f, 3, "tsbut03", "dataGrid2", "比较结果", "表名", "字段名"));
            f.Close();
        }

        [Fact]
        public void compare_tables_detailed_takes_2005_script()
        {
            foreach (string ver in new[] { "", "2005" })
            {
                var f = connected("sqlt_p1", "sqlt_p2");
                set(f, "cmbver1", ver);
                Assert.Equal(new[] { "列不同|t|b|int|varchar", "库1没有|only2|z||int", "库2没有|t|extra|int|" },
                    run(f, 4, "tsbut06", "dataGrid3", "比较结果", "表名", "字段名", "库1类型", "库2类型"));
                // Both the empty choice and "2005" must leave a script reading sys.columns, so the
                // detailed comparison uses that script whatever cmbver1 holds.
                Assert.Contains("sys.columns", get<string>(f, "cmdsql"));
                f.Close();
            }
        }

        [Fact]
        public void cross_tabs_need_side_one_connected()
        {
            var f = open();
            var before = new DataTable();
            // The same table object goes into all three grids, so Assert.Same can prove no click
            // replaced it on an unconnected form.
            get<DataGrid>(f, "dataGrid1").DataSource = before;
            get<DataGrid>(f, "dataGrid2").DataSource = before;
            get<DataGrid>(f, "dataGrid3").DataSource = before;
            click(f, "tsbutsp");
            click(f, "tsbut03");
            click(f, "tsbut06");
            Assert.Same(before, get<DataGrid>(f, "dataGrid1").DataSource);
            Assert.Same(before, get<DataGrid>(f, "dataGrid2").DataSource);
            Assert.Same(before, get<DataGrid>(f, "dataGrid3").DataSource);
            f.Close();
        }
    }
}
