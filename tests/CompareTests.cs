/*
 * Tests frm_twoser's comparison of two databases. A static constructor builds two databases that
 * differ in exactly one column attribute at a time. The first test drives the form end to end for
 * both script versions and also compares a database with itself. The second test calls the private
 * comparedb method by reflection with hand-built column tables to check single rules.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;
using static tests.formdriver;

namespace tests
{
    public class CompareTests
    {
        static CompareTests()
        {
            // Each column of t differs from sqlt_c2's t in one way: key, type, length, scale,
            // nullability, default, identity or presence. only1 and view v exist only here.
            // Together these give the nine expected differences.
            makedb("sqlt_c1", @"create table only1 (a int);
create table t (k int primary key, ty varchar(10), len varchar(10), sc numeric(10,2), nu int not null,
  df int default 1, idn int generated always as identity, extra int);
create view v as select 1 as a");
            makedb("sqlt_c2", @"create table t (k int not null, ty char(10), len varchar(20), sc numeric(10,3), nu int,
  df int, idn int not null);
create view w as select 1 as a");
        }

        [Fact]
        public void compare_databases_lists_each_difference()
        {
            foreach (string ver in new[] { "", "2005" })
            {
                // cmbver1 selects the script version. An empty choice and "2005" must report the
                // same differences, and cmdsql afterwards shows which script ran.
                var f = connected("sqlt_c1", "sqlt_c2");
                set(f, "cmbver1", ver);
                click(f, "tsbut01");
                var ds = (DataSet)get<System.Windows.Forms.DataGrid>(f, "dataGridView1").DataSource;
                // Nine rows are only1's one column plus t's eight columns. Library 2's seven rows
                // are t's columns without extra.
                Assert.Equal(9, ds.Tables["库1的数据库对象"].Rows.Count);
                Assert.Equal(7, ds.Tables["库2的数据库对象"].Rows.Count);
                // Rows are keyed by description, so a description that appears twice makes
                // ToDictionary throw.
                var rows = ds.Tables["对比情况"].Rows.Cast<DataRow>().ToDictionary(r => (string)r["对比说明"], r => r["库二信息"].ToString());
                Assert.Equal(new (string, string)[] {
                    ("库2没有表 only1", ""), ("库2主键不一致 k", "0"), ("库2指标类型不一致 ty", "char"),
                    ("库2指标长度不一致 len", "20"), ("库2小数位数不一致 sc", "3"), ("库2允许空不一致 nu", "1"),
                    ("库2默认值不一致 df", ""), ("库2标识不一致 idn", "0"), ("库2没有指标 extra", "0") },
                    rows.Select(p => (p.Key, p.Value)).ToArray());
                Assert.Contains(ds.Tables["其他对象对比情况"].Rows.Cast<DataRow>(), r => (string)r["对比说明"] == "库2没有 V v");
                Assert.Equal(1, ds.Tables["库2的数据库其他对象"].Rows.Count);
                // 库2与库1用同一版本的脚本
                Assert.Equal(ver == "2005", get<string>(f, "cmdsql").Contains("from sys.objects"));
                f.Close();
            }
            // A database compared with itself must produce no rows in either difference table.
            var g = connected("sqlt_c1", "sqlt_c1");
            click(g, "tsbut01");
            var same = (DataSet)get<System.Windows.Forms.DataGrid>(g, "dataGridView1").DataSource;
            Assert.Equal(0, same.Tables["对比情况"].Rows.Count);
            Assert.Equal(0, same.Tables["其他对象对比情况"].Rows.Count);
            g.Close();
        }

        /// <summary>
        /// Builds a column table in the shape comparedb reads: table, column and type as text;
        /// length, scale and nullability as int; default as text; then key, identity and schema_ver
        /// as int. Row arrays must follow this order.
        /// </summary>
        static DataTable cols(params object[][] rows)
        {
            var dt = new DataTable();
            foreach (string c in new[] { "表名", "字段名", "类型" }) dt.Columns.Add(c);
            foreach (string c in new[] { "长度", "小数位数", "允许空" }) dt.Columns.Add(c, typeof(int));
            dt.Columns.Add("默认值");
            foreach (string c in new[] { "主键", "标识", "schema_ver" }) dt.Columns.Add(c, typeof(int));
            foreach (object[] r in rows) dt.Rows.Add(r);
            return dt;
        }

        /// <summary>
        /// The row allows nulls and is neither key nor identity, so only type, length, scale and
        /// default vary between the two sides.
        /// </summary>
        static object[] col(string table, string name, string type, int length, int scale, string dflt)
        {
            return new object[] { table, name, type, length, scale, 1, dflt, 0, 0, 0 };
        }

        /// <summary>
        /// Invokes the named private instance method on a fresh form with the two tables and
        /// returns its result unchanged, null included.
        /// </summary>
        static DataTable run(string method, DataTable a, DataTable b)
        {
            var f = open();
            var dt = (DataTable)typeof(sqlctrol.frm_twoser).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { a, b });
            f.Close();
            return dt;
        }

        [Fact]
        public void comparedb_rules()
        {
            // text/image 不比长度, 只有 decimal/numeric 比小数位数, 默认值可含引号
            var diff = run("comparedb",
                cols(col("t", "a", "text", 16, 0, ""), col("t", "b", "int", 4, 1, "'x'"), col("t", "c", "decimal", 9, 2, "'it''s'")),
                cols(col("t", "a", "text", 99, 0, ""), col("t", "b", "int", 4, 0, "'x'"), col("t", "c", "decimal", 9, 3, "'y'")));
            // Column a differs only in length, which text ignores. Column b differs only in scale,
            // which int ignores. Column c differs in scale (2 vs 3) and in default, so only c
            // produces rows.
            Assert.Equal(new[] { "库2小数位数不一致 c|3", "库2默认值不一致 c|'y'" },
                diff.Rows.Cast<DataRow>().Select(r => r["对比说明"] + "|" + r["库二信息"]).ToArray());

            // 库2没有表: 每列一行, 不再细比
            diff = run("comparedb", cols(col("m", "a", "int", 4, 0, ""), col("m", "b", "int", 4, 0, "")), cols(col("t", "a", "int", 8, 0, "")));
            // A table missing on side 2 gives one row per column, two for m, and no detailed
            // comparison.
            Assert.Equal(new[] { "库2没有表 m", "库2没有表 m" }, diff.Rows.Cast<DataRow>().Select(r => (string)r["对比说明"]).ToArray());

            // A null table on either side makes the method return null, not an empty table.
            Assert.Null(run("comparedb", null, cols()));
            Assert.Null(run("comparedb2", cols(), null));
            var empty = run("comparedb", cols(), cols(col("t", "a", "int", 4, 0, "")));
            Assert.Equal(0, empty.Rows.Count);
            // An empty side 1 still returns the full twelve-column result table, with no rows.
            Assert.Equal(12, empty.Columns.Count);
        }
    }
}
