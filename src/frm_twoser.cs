/*
 * Connects to two SQL Server databases and compares their schemas. Connection settings typed on
 * the first tab become the connection strings cnstr1 and cnstr2, and opencondata opens them into
 * mycon1 and mycon2. The comparison handlers load SQL text from the project resources in one of
 * two ways. Some run a query on each connection and compare the two result tables in memory
 * (comparedb, comparedb2). Others fill server, login and database placeholders and run a single
 * script on connection 1 only (dbdata_Runres). The shared fields cmdsql, isBusy and mythread1
 * carry state between handlers, so each caller must set cmdsql before the run helpers read it.
 * Settings are loaded from dbconfig.xml when the form loads and saved when it closes, with
 * passwords protected for the current Windows user.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace sqlctrol
{
    public partial class frm_twoser : Form
    {
        private delegate void showGridView(DataTable dt1, System.Windows.Forms.DataGrid dgv);

        /// <summary>
        /// opencondata replaces these with a new SqlConnection on each connect attempt. Every
        /// method that uses one first checks that it is non-null and its State is Open.
        /// </summary>
        SqlConnection mycon1, mycon2;
        /// <summary>
        /// Built by getconstr1 and getconstr2 from the text boxes on the connection tab. They are
        /// read when opencon1 or opencon2 runs.
        /// </summary>
        string cnstr1, cnstr2;
        /// <summary>
        /// One thread field is shared by the connect and database-list tasks, so it refers to
        /// whichever of them was started last.
        /// </summary>
        Thread mythread1;
        /// <summary>
        /// Holds the SQL text of the current command. Click handlers assign it, and repcmdsql
        /// rewrites it, before dbdata_Runres, dbdata1_Runsql or dbdata2_Runsql read it.
        /// </summary>
        string cmdsql;
        public frm_twoser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Its signature matches the showGridView delegate, so it can be passed to Invoke when a
        /// grid must be bound from a worker thread.
        /// </summary>
        private void show_GridView(DataTable dt1, System.Windows.Forms.DataGrid dgv)
        {
            dgv.DataSource = dt1;
        }

        /// <summary>
        /// True while a connect or database-list task is running. It is cleared at the end of
        /// opencondata, getDatabase1 and getDatabase2, and when button1_Click finds no open
        /// connection.
        /// </summary>
        bool isBusy = false;

        //连接数据库
        private void butcon1_Click(object sender, EventArgs e)
        {
            //检测服务器名称是否输入
            if (string.IsNullOrEmpty(txtfwq.Text))
            {
                // An empty server name moves focus to that box and stops here, so no connection
                // string is built.
                txtfwq.Focus();
                return;
            }
            //检测连接数据库用户名是否输入
            if (string.IsNullOrEmpty(txtuser.Text))
            {
                txtuser.Focus();
                return;
            }
            //闪开连接,手工点击按钮
            if(isBusy==false)
            {
                tss1.Text = "连接数据库1";
                // Invoke runs getconstr1 on the UI thread and waits for it to finish. This means
                // cnstr1 already holds the current box values before opencon1 reads it.
                this.Invoke(new System.EventHandler(getconstr1));
                // If the previous worker is still alive, the connection is opened synchronously on
                // this thread. Otherwise a new worker opens it, and opencondata clears isBusy when
                // it finishes.
                if (mythread1 != null && mythread1.IsAlive)
                {
                    opencon1();
                }
                else
                {
                    isBusy = true;
                    mythread1 = new Thread(new ThreadStart(opencon1));
                    mythread1.Start();
                }
            }
                else
                {
                    // This busy branch is taken when butload_Click calls this method after setting
                    // isBusy. The connection then opens synchronously, so the database-list thread
                    // started afterwards finds it already open.
                    this.Invoke(new System.EventHandler(getconstr1));
                    opencon1();
                }
        }

        private void butcon2_Click(object sender, EventArgs e)
        {
            //检测服务器名称是否输入
            if (string.IsNullOrEmpty(txtfwq2.Text))
            {
                txtfwq2.Focus();
                return;
            }
            //检测连接数据库用户名是否输入
            if (string.IsNullOrEmpty(txtuser2.Text))
            {
                txtuser2.Focus();
                return;
            }
            //闪开连接,手工点击按钮
            if (isBusy == false)
            {
                this.Invoke(new System.EventHandler(getconstr2));
                // isBusy is set before the worker starts so a second click cannot begin another
                // connect. opencondata resets it.
                isBusy = true;
                tss1.Text = "连接数据库2";
                this.Invoke(new System.EventHandler(getconstr2));
                if (mythread1 != null && mythread1.IsAlive)
                {
                    opencon2();
                }
                else
                {
                    mythread1 = new Thread(new ThreadStart(opencon2));
                    mythread1.Start();
                }
            }
            else
            {
                
                // button1_Click reaches this branch with isBusy already true. The synchronous open
                // lets that method's second State check see the result straight away.
                this.Invoke(new System.EventHandler(getconstr2));
                opencon2();
            }
        }
        //获取连接数据库字符串
        void getconstr1(object sender, EventArgs e)
        {
            //如果选择了数据库,字符串里带着默认数据库
            if (!string.IsNullOrEmpty(comboBox1.Text))
            {
                // With server ".", database "sales", user "sa" and an empty password, this yields
                // "Data Source=.;Initial Catalog=sales;User ID=sa;Password=;".
                cnstr1 = "Data Source=" + txtfwq.Text +
                    ";Initial Catalog=" + comboBox1.Text +
                    ";User ID=" + txtuser.Text + ";Password=" + txtpwd.Text + ";";
            }
            else//不带默认数据库
            {
                // With no database chosen, master is used. This lets the connection open before a
                // database list has been loaded into the combo box.
                cnstr1 = "Data Source=" + txtfwq.Text +
                    ";Initial Catalog=master;User ID=" + txtuser.Text + ";Password=" + txtpwd.Text + ";";
            }
        }
        //连接数据库
        void   opencon1()
        {
            //连接数据库
            opencondata(ref mycon1, cnstr1,0);
        }

        //获取连接数据库字符串
        void getconstr2(object sender, EventArgs e)
        {
            //如果选择了数据库,字符串里带着默认数据库
            if (!string.IsNullOrEmpty(comboBox2.Text))
            {
                cnstr2 = "Data Source=" + txtfwq2.Text +
                    ";Initial Catalog=" + comboBox2.Text +
                    ";User ID=" + txtuser2.Text + ";Password=" + txtpwd2.Text + ";";
            }
            else//不带默认数据库
            {
                cnstr2 = "Data Source=" + txtfwq2.Text +
                    ";Initial Catalog=master;User ID=" + txtuser2.Text + ";Password=" + txtpwd2.Text + ";";
            }
        }
        //连接数据库
        void   opencon2()
        {
            //连接数据库
            opencondata(ref mycon2, cnstr2,1);
        }

        /// <summary>
        /// mycon is passed by ref so the new connection is stored in mycon1 or mycon2 itself. who
        /// selects the status label: 0 reports in tss2, any other value in tss3. On failure the
        /// field keeps the new, unopened connection, so later State checks treat it as not
        /// connected.
        /// </summary>
        void opencondata(ref SqlConnection mycon, string constr,int who)
        {
            //测试连通性
            mycon = new SqlConnection();
            //用上面拼装的字符串
            mycon.ConnectionString = constr;
            // Both catch blocks report only to tss1 and fall through, so isBusy is cleared whether
            // the open succeeds or fails.
            try
            {
                //打开
                mycon.Open();
                //连接成功
                if (mycon != null && mycon.State == ConnectionState.Open)
                {
                    // A successful open clears the earlier progress text in tss1 before the
                    // per-side success text is shown.
                    tss1.Text = "";
                    if (who == 0)
                    {
                        tss2.Text = "库1连接成功!";
                    }
                    else
                    {
                        tss3.Text = "库2连接成功!";
                    }
                }
            }
            catch (SqlException sqlE)//数据库连接异常
            {
                // SqlException also carries the server name that failed, which is appended to the
                // message.
                tss1.Text = sqlE.Message + " " + sqlE.Server;
            }
            catch (Exception ex)//其他异常
            {
                tss1.Text = ex.Message;
            }
            //连接完成后,置为以后操作可用
            isBusy = false;
        }

        /// <summary>
        /// Nothing happens while another task is busy. The item list is cleared before reloading,
        /// so repeated loads do not duplicate entries.
        /// </summary>
        private void butload_Click(object sender, EventArgs e)
        {
            //所有操作为独立线程,判断操作可用
            if (isBusy == false)
            {
                isBusy = true;
                comboBox1.Items.Clear();
                //检测连接
                if (!(mycon1 != null && mycon1.State == ConnectionState.Open))
                {
                    // Because isBusy is already true, butcon1_Click takes its synchronous branch,
                    // and the connection is open or has failed before the thread below starts.
                    butcon1_Click(null, null);
                }
                mythread1 = new Thread(new ThreadStart(getDatabase1));
                // A background thread does not keep the process alive if the form closes while the
                // query is still running.
                mythread1.IsBackground = true;
                //下面这句是为了让线程的STAThread(单线程线程)以STA方式运行
                mythread1.TrySetApartmentState(ApartmentState.STA);
                mythread1.Start();
                //isBusy由getDatabase1结束时清除
            }
        }
        /// <summary>
        /// Runs sp_databases on connection 1 and adds each database_name to comboBox1. Every add
        /// goes through Invoke, so the combo box is changed on the UI thread. If the connection is
        /// not open, it only clears isBusy.
        /// </summary>
        private void getDatabase1()
        {
            if (mycon1 != null && mycon1.State == ConnectionState.Open)
            {
                //操作状态置忙
                isBusy = true;
                //执行
                string strsp = "sp_databases";

                DataSet ds;
                SqlDataAdapter sda= new SqlDataAdapter();
                ds = new DataSet();
                SqlCommand mycmd;
                mycmd = new SqlCommand(strsp, mycon1);
                // A CommandTimeout of 0 makes ADO.NET wait indefinitely, so slow servers do not
                // cut the listing short.
                mycmd.CommandTimeout = 0;
                sda.SelectCommand = mycmd;
                try
                {
                    sda.Fill(ds);
                }
                catch (SqlException sqle)//查询失败或连接断开
                {
                    tss1.Text = sqle.Message;
                }
                DataTable dt;
                int i;
                // When Fill fails, ds is still an empty DataSet with no tables, so nothing is
                // added and the method goes on to clear isBusy.
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        // The database name is passed as the sender argument of the EventHandler.
                        // comboadd1 adds that object to the list.
                        this.Invoke(new EventHandler(comboadd1), dt.Rows[i]["database_name"], EventArgs.Empty);
                    }
                }
            }
            isBusy = false;
        }

        /// <summary>
        /// sender carries the item to add, not a control. It is supplied by the Invoke call in
        /// getDatabase1.
        /// </summary>
        void comboadd1(object sender, EventArgs e)
        {
            comboBox1.Items.Add(sender);
        }

        /// <summary>
        /// Unlike butload_Click, this checks the connection a second time and starts the list
        /// thread only if it is open. Otherwise it clears isBusy so later clicks are not blocked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //所有操作为独立线程,判断操作可用
            if (isBusy == false)
            {
                isBusy = true;
                comboBox2.Items.Clear();
                //检测连接
                if (!(mycon2 != null && mycon2.State == ConnectionState.Open))
                {
                    butcon2_Click(sender, e);
                }
                // The synchronous opencon2 run by butcon2_Click ends by clearing isBusy, so the
                // flag is set again here before the list thread starts.
                isBusy = true;
                //二次检测
                if (mycon2 != null && mycon2.State == ConnectionState.Open)
                {
                    //isBusy由getDatabase2结束时清除
                    mythread1 = new Thread(new ThreadStart(getDatabase2));
                    mythread1.Start();
                }
                else
                {
                    isBusy = false;
                }
            }
        }

        /// <summary>
        /// Has no connection check of its own and relies on button1_Click having seen mycon2 open.
        /// It mirrors getDatabase1 for comboBox2.
        /// </summary>
        private void getDatabase2()
        {
            //执行
            string strsp = "sp_databases";

            SqlDataAdapter sda;
            DataSet ds;
            ds = new DataSet();
            SqlCommand mycmd;
            mycmd = new SqlCommand(strsp, mycon2);
            mycmd.CommandTimeout = 0;
            sda = new SqlDataAdapter();
            sda.SelectCommand = mycmd;
            try
            {
                sda.Fill(ds);
            }
            catch (SqlException sqle)//查询失败或连接断开
            {
                tss1.Text = sqle.Message;
            }
            DataTable dt;
            int i;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    this.Invoke(new EventHandler(comboadd2), dt.Rows[i]["database_name"], EventArgs.Empty);
                }
            }
            isBusy = false;
        }


        void comboadd2(object sender, EventArgs e)
        {
            comboBox2.Items.Add(sender);
        }

        /// <summary>
        /// Runs the "getdbobj" resource query on each side and compares the two results. It then
        /// repeats this for "getdboother". The raw tables and both comparison tables are collected
        /// in one DataSet for the grid. Each table is copied because a DataTable already in another
        /// DataSet cannot be added to a second one. Each gets its own name, since names within a
        /// DataSet must differ.
        /// </summary>
        private void tsbut01_Click(object sender, EventArgs e)
        {
            DataSet dset = new DataSet();
            DataTable dt1;
            DataTable dt2;
            DataTable dtret;
            dt1 = dbdata1_Runres("getdbobj");
            if (dt1 != null)
            {
                dt1.TableName = "库1的数据库对象";
                dset.Tables.Add(dt1.Copy());
            }
            dt2 = dbdata2_Runres("getdbobj");
            if (dt2 != null)
            {
                dt2.TableName = "库2的数据库对象";
                dset.Tables.Add(dt2.Copy());
            }
            dtret = comparedb(dt1, dt2);
            if (dtret != null)
            {
                dset.Tables.Add(dtret.Copy());
            }

            //其他对象现判断
            dt1 = dbdata1_Runres("getdboother");
            if (dt1 != null)
            {
                dt1.TableName = "库1的数据库其他对象";
                dset.Tables.Add(dt1.Copy());
            }
            dt2 = dbdata2_Runres("getdboother");
            if (dt2 != null)
            {
                dt2.TableName = "库2的数据库其他对象";
                dset.Tables.Add(dt2.Copy());
            }

            dtret = comparedb2(dt1, dt2);
            if (dtret != null)
            {
                dset.Tables.Add(dtret.Copy());
            }

            // NavigateBack returns the grid to its top level before the new DataSet is bound, so
            // it starts again at the list of tables.
            dataGridView1.ParentRowsVisible = true;
            dataGridView1.NavigateBack();
            dataGridView1.DataSource = dset;
        }

        /// <summary>
        /// Reports each object of database 1 that is missing from database 2 or has a different
        /// schema_ver. Objects found only in database 2 are not listed. Column 0 holds the
        /// description, followed by copies of all database 1 columns. Both inputs need name, 类型 and
        /// schema_ver columns. A null input gives null, and an empty one gives a table with columns
        /// but no rows.
        /// </summary>
        DataTable comparedb2(DataTable mydt1, DataTable mydt2)
        {
            if (mydt1 == null) return null;
            if (mydt2 == null) return null;
            int cnt = mydt1.Columns.Count;
            DataTable mydt11 = new DataTable();
            mydt11.TableName = "其他对象对比情况";
            mydt11.Columns.Add("对比说明");
            int i;
            //添加字段名
            for (i = 0; i < cnt; i++)
            {
                mydt11.Columns.Add(mydt1.Columns[i].ColumnName, mydt1.Columns[i].DataType);
            }
            int cntrow1 = mydt1.Rows.Count;
            int cntrow2 = mydt2.Rows.Count;
            if (cntrow1 == 0)
                return mydt11;
            if (cntrow2 == 0)
                return mydt11;
            // Only objects named in database 1 are checked. Single quotes in a name are doubled
            // for the Select filter, so O'Neil becomes 'O''Neil'.
            tss1.Text = "比较其他对象";
            //行数
            for (i = 0; i < cntrow1; i++)
            {
                //对应对象有没有
                if (mydt2.Select("name='" + mydt1.Rows[i]["name"].ToString().Replace("'", "''") + "'").Length == 0)
                {
                    // Slot 0 holds the description, and slots 1 to cnt copy the database 1 row in
                    // column order.
                    object[] dr1 = new object[cnt + 1];
                    dr1[0] = "库2没有 " + mydt1.Rows[i]["类型"] + " " + mydt1.Rows[i]["name"];
                    int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    mydt11.Rows.Add(dr1);
                }
                else
                {
                    //比较版本号
                    if (mydt2.Select("name='" + mydt1.Rows[i]["name"].ToString().Replace("'", "''") + "' and schema_ver='" + mydt1.Rows[i]["schema_ver"].ToString() + "'").Length == 0)
                    {
                        object[] dr1 = new object[cnt + 1];
                        dr1[0] = "库2版本号不一致 " + mydt1.Rows[i]["name"];
                        int j;
                        for (j = 0; j < cnt; j++)
                        {
                            dr1[j + 1] = mydt1.Rows[i][j];
                        }
                        mydt11.Rows.Add(dr1);
                    }
                }
            }
            return mydt11;
        }
        
        /// <summary>
        /// 比较2个表格,只能比较字段,不比较索引和约束
        /// </summary>
        /// <param name="mydt1"></param>
        /// <param name="mydt2"></param>
        /// <returns></returns>
        DataTable comparedb(DataTable mydt1, DataTable mydt2)
        {
            if (mydt1 == null) return null;
            if (mydt2 == null) return null;
            // Both tables need the columns 表名, 字段名, 类型, 长度, 小数位数, 允许空, 默认值, 主键 and 标识, and
            // database 2 also needs schema_ver. The result has cnt+2 columns: the description, the
            // database 1 columns, and 库二信息 for the differing database 2 value.
            int cnt = mydt1.Columns.Count;
            DataTable mydt11 = new DataTable();
            mydt11.TableName = "对比情况";
            mydt11.Columns.Add("对比说明");
            int i;
            //添加字段名
            for (i = 0; i < cnt; i++)
            {
                mydt11.Columns.Add(mydt1.Columns[i].ColumnName,mydt1.Columns[i].DataType);
            }
            mydt11.Columns.Add("库二信息");
            int cnrow1 = mydt1.Rows.Count;
            int cnrow2 = mydt2.Rows.Count;
            // When either side has no rows, the empty result still has its full column layout, so
            // the grid shows headers.
            if (cnrow1 == 0)
                return mydt11;
            if (cnrow2 == 0)
                return mydt11;
            tss1.Text = "比较表结构";
            // The loop runs on the UI thread, so the status strip is repainted here or the new
            // text would only appear after the comparison ends.
            tss1.Owner.Refresh();
            string keyfilter, scalefilter, lenfilter, nullfilter, defaultfilter, pkfilter, identityfilter, coltype;
            for (i = 0; i < cnrow1; i++)
            {
                // Identifies one column. For table Orders and column Id this becomes "表名='Orders'
                // and 字段名='Id' ", and the attribute filters below extend it with "and".
                keyfilter = "表名='" + mydt1.Rows[i]["表名"].ToString().Replace("'","''") + "' and 字段名='" + mydt1.Rows[i]["字段名"].ToString().Replace("'","''") + "' ";
                //表是否存在
                if (mydt2.Select("表名='" + mydt1.Rows[i]["表名"].ToString().Replace("'", "''") + "'").Length == 0)
                {
                    // A cnt+1 array leaves 库二信息 empty. Every column row of a missing table
                    // produces its own line, and continue skips the attribute checks.
                    object[] dr1 = new object[cnt + 1];
                    dr1[0] = "库2没有表 " + mydt1.Rows[i]["表名"].ToString();
                    int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    mydt11.Rows.Add(dr1);
                    continue;
                }
               
                //字段是否存在
                if (mydt2.Select(keyfilter).Length == 0)
                {
                    // The array has one slot more than the column count, so the extra value at cnt
                    // + 1 fills the trailing "库二信息" column. As database 2 has no such column, that
                    // value is the schema_ver of the same table there. The checks below take it from
                    // the row of the same column.
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2没有指标 " + mydt1.Rows[i]["字段名"].ToString();
                    int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    dr1[cnt + 1] = mydt2.Select("表名='" + mydt1.Rows[i]["表名"].ToString().Replace("'", "''") + "'")[0]["schema_ver"];
                    mydt11.Rows.Add(dr1);
                    continue;
                }
                //其他属性比较
                //小数位数
                scalefilter = keyfilter + " and 小数位数=" + (mydt1.Rows[i]["小数位数"].ToString() == "" ? "0" : mydt1.Rows[i]["小数位数"].ToString());
                // An empty 长度 value is replaced by 0, keeping the filter syntax valid. A DBNull
                // length gives "长度=0" rather than a dangling "长度=".
                lenfilter = keyfilter + " and 长度=" + (mydt1.Rows[i]["长度"].ToString() == "" ? "0" : mydt1.Rows[i]["长度"].ToString());
                // 允许空, 主键 and 标识 are appended unquoted, so the filter compares them against
                // database 2 as that column's own value type.
                nullfilter = keyfilter + " and 允许空=" + mydt1.Rows[i]["允许空"].ToString();
                // The default value is quoted with its single quotes doubled. A null default
                // becomes '' and matches only an empty value on side 2.
                defaultfilter = keyfilter + " and 默认值='" + mydt1.Rows[i]["默认值"].ToString().Replace("'","''") + "'";
                pkfilter = keyfilter + " and 主键=" + mydt1.Rows[i]["主键"].ToString();
                identityfilter = keyfilter + " and 标识=" + mydt1.Rows[i]["标识"];
                coltype = mydt1.Rows[i]["类型"].ToString();
                // The attribute checks do not exclude one another, so one column can produce
                // several rows, such as one for type and one for length.
                if (mydt2.Select("表名='" + mydt1.Rows[i]["表名"].ToString().Replace("'", "''") + "' and 字段名='" + mydt1.Rows[i]["字段名"].ToString().Replace("'", "''") + "' and 类型='" + mydt1.Rows[i]["类型"].ToString() + "'").Length == 0)
                {
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2指标类型不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    // keyfilter matched at least once, because the column-existence check above
                    // passed. Its first row supplies the database 2 value.
                    dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["类型"];
                    mydt11.Rows.Add(dr1);
                }
                //字符和占用长度比较,text和image没有长度
                if (coltype !="text" && coltype !="image")
                {
                    // Runs for every type except text and image, comparing lengths through
                    // lenfilter.
                    if (mydt2.Select(lenfilter).Length == 0)
                    {
                        object[] dr1 = new object[cnt + 2];
                        dr1[0] = "库2指标长度不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                        for (j = 0; j < cnt; j++)
                        {
                            dr1[j + 1] = mydt1.Rows[i][j];
                        }
                        dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["长度"];
                        mydt11.Rows.Add(dr1);
                    }
                }
                //小数
                if (coltype =="decimal" || coltype =="numeric")
                {
                    // Scale is compared only for decimal and numeric columns, using scalefilter
                    // with an empty value treated as 0.
                    if (mydt2.Select(scalefilter).Length == 0)
                    {
                        object[] dr1 = new object[cnt + 2];
                        dr1[0] = "库2小数位数不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                        for (j = 0; j < cnt; j++)
                        {
                            dr1[j + 1] = mydt1.Rows[i][j];
                        }
                        dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["小数位数"];
                        mydt11.Rows.Add(dr1);
                    }
                }
                //允许
                if (mydt2.Select(nullfilter).Length==0)
                {
                    // Compares the nullability flag. 库二信息 shows the database 2 value.
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2允许空不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["允许空"];
                    mydt11.Rows.Add(dr1);
                }
                //默认值
                if (mydt2.Select(defaultfilter).Length == 0)
                {
                    // A default present only on one side, or differing text, produces this row.
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2默认值不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["默认值"];
                    mydt11.Rows.Add(dr1);
                }
                //主键
                if (mydt2.Select(pkfilter).Length == 0)
                {
                    // Compares the primary key flag per column.
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2主键不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["主键"];
                    mydt11.Rows.Add(dr1);
                }
                //标识
                if (mydt2.Select(identityfilter).Length == 0)
                {
                    // Compares the identity flag per column. Like the other checks, it adds a row
                    // whenever no database 2 row matches both key and value.
                    object[] dr1 = new object[cnt + 2];
                    dr1[0] = "库2标识不一致 " + mydt1.Rows[i]["字段名"].ToString(); int j;
                    for (j = 0; j < cnt; j++)
                    {
                        dr1[j + 1] = mydt1.Rows[i][j];
                    }
                    dr1[cnt + 1] = mydt2.Select(keyfilter)[0]["标识"];
                    mydt11.Rows.Add(dr1);
                }

            }
            return mydt11;
        }

        //比较数据库对象
        DataTable dbdata1_Runres(string resname)
        {
            SqlDataAdapter sda;
            DataSet ds;
            SqlCommand mycmd;
            // Returns null when connection 1 is not open. Otherwise it returns the first table
            // produced by the resource query. Fill errors are not caught here and reach the
            // calling click handler.
            if (mycon1 != null && mycon1.State == ConnectionState.Open)
            {
                tss1.Text = "读取数据库1的结构";
                tss1.Owner.Refresh();
                //检测版本，如果选择2005，调用2005的sql
                if (cmbver1.Text == "2005")
                {
                    // With version 2005 selected, the resource name gets a suffix, so "getdbobj"
                    // loads "getdbobj2005".
                    cmdsql = sqlctrol.Properties.Resources.ResourceManager.GetString(resname + "2005");
                }
                else
                {
                    cmdsql = sqlctrol.Properties.Resources.ResourceManager.GetString(resname);
                }
                ds = new DataSet();
                mycmd = new SqlCommand(cmdsql, mycon1);
                mycmd.CommandTimeout = 0;
                sda = new SqlDataAdapter();
                sda.SelectCommand = mycmd;
                sda.Fill(ds);
                if (ds != null && ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            return null;
        }
        //对比1这边执行sql脚本代码
        DataSet dbdata1_getRunSql(string tsql)
        {
            // Returns the whole DataSet, so a script producing several result sets shows each as a
            // table. On SqlException, tss1 shows the message and the partly filled or empty
            // DataSet is still returned. Returns null when not connected.
            if (mycon1 != null && mycon1.State == ConnectionState.Open)
            {
                tss1.Text = "执行sql脚本";
                tss1.Owner.Refresh();
                SqlDataAdapter sda;
                DataSet ds = new DataSet();
                SqlCommand mycmd = new SqlCommand(tsql, mycon1);
                mycmd.CommandTimeout = 0;
                sda = new SqlDataAdapter();
                sda.SelectCommand = mycmd;
                try
                {
                    sda.Fill(ds);
                }
                catch (SqlException sqle)
                {
                    tss1.Text = sqle.Message;
                }
                return ds;
            }
            return null;
        }
        //对比2这边执行sql脚本代码
        DataSet dbdata2_getRunSql(string tsql)
        {
            // Same as dbdata1_getRunSql, but runs on connection 2.
            if (mycon2 != null && mycon2.State == ConnectionState.Open)
            {
                tss1.Text = "执行sql脚本";
                tss1.Owner.Refresh();
                SqlDataAdapter sda;
                DataSet ds = new DataSet();
                SqlCommand mycmd = new SqlCommand(tsql, mycon2);
                mycmd.CommandTimeout = 0;
                sda = new SqlDataAdapter();
                sda.SelectCommand = mycmd;
                try
                {
                    sda.Fill(ds);
                }
                catch (SqlException sqle)
                {
                    tss1.Text = sqle.Message;
                }
                return ds;
            }
            return null;
        }

        DataTable dbdata2_Runres(string resname)
        {

            SqlDataAdapter sda;
            DataSet ds;
            SqlCommand mycmd;
            // The suffix also follows cmbver1, the selector used by dbdata1_Runres, so both sides
            // run the same resource name. Fill errors propagate to the caller.
            if (mycon2 != null && mycon2.State == ConnectionState.Open)
            {
                tss1.Text = "读取数据库2的表结构";
                tss1.Owner.Refresh();
                //与库1相同,选择2005时调用2005的sql
                if (cmbver1.Text == "2005")
                {
                    resname += "2005";
                }
                cmdsql = sqlctrol.Properties.Resources.ResourceManager.GetString(resname);
                ds = new DataSet();
                mycmd = new SqlCommand(cmdsql, mycon2);
                mycmd.CommandTimeout = 0;
                sda = new SqlDataAdapter();
                sda.SelectCommand = mycmd;
                sda.Fill(ds);
                if (ds != null && ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            return null;
        }


        /// <summary>
        /// Runs a single resource script on connection 1 only. repcmdsql fills in the server,
        /// login, password and database of both sides, so the script text itself refers to the
        /// second server. Returns the first result table, or null when the script text is empty,
        /// connection 1 is closed, or no table comes back.
        /// </summary>
        DataTable dbdata_Runres(string resname)
        {
            SqlDataAdapter sda;
            DataSet ds;
            SqlCommand mycmd;
            //检测版本，如果选择2005，调用2005的sql
            if (cmbver1.Text == "2005")
            {
                resname += "2005";
                // The resource name travels as the sender argument, and repcmdsql ignores the
                // EventArgs, so null is passed. Invoke runs the call on the UI thread, where the
                // text boxes are read.
                this.Invoke(new System.EventHandler(repcmdsql), resname, null);
            }
            else
            {
                this.Invoke(new System.EventHandler(repcmdsql), resname, null);
            }
            // An empty cmdsql skips the query and the method returns null.
            if (!string.IsNullOrEmpty(cmdsql))
            {
                if (mycon1 != null && mycon1.State == ConnectionState.Open)
                {
                    tss1.Text = "执行比较...";
                    tss1.Owner.Refresh();
                    ds = new DataSet();
                    mycmd = new SqlCommand(cmdsql, mycon1);
                    mycmd.CommandTimeout = 0;
                    sda = new SqlDataAdapter();
                    sda.SelectCommand = mycmd;
                    sda.Fill(ds);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        return ds.Tables[0];
                    }
                }
            }
            return null;
        }


        //执行sql
        void dbdata1_Runsql(string tsql)
        {
            // Runs the shared cmdsql field, not the tsql argument, so callers set cmdsql to the
            // same text first. ExecuteNonQuery returns no rows. A SqlException is reported in tss1
            // and does not propagate.
            if (mycon1 != null && mycon1.State == ConnectionState.Open)
            {
                try
                {
                    SqlCommand mycmd;
                    mycmd = new SqlCommand(cmdsql, mycon1);
                    mycmd.CommandTimeout = 0;
                    mycmd.ExecuteNonQuery();
                }
                catch (SqlException sqle)
                {
                    tss1.Text = sqle.Message;
                }

            }
        }
        //执行分析
        void dbdata2_Runsql(string tsql)
        {
            // Exceptions are not caught here, so a failing statement leaves tss1 at "正在执行..." and
            // propagates. tsbutfx2_Click relies on this. tslmsg shows "完成" only after a successful
            // run.
            if (mycon2 != null && mycon2.State == ConnectionState.Open)
            {
                tss1.Text = "正在执行...";
                SqlCommand mycmd;
                mycmd = new SqlCommand(cmdsql, mycon2);
                mycmd.CommandTimeout = 0;
                mycmd.ExecuteNonQuery();
                tslmsg.Text = "完成";
                tss1.Text = "...";
            }
        }

        //根据选择版本，替换sql
        private void repcmdsql(object sender, EventArgs e)
        {
            //替换修改脚本中的变量
            cmdsql = sqlctrol.Properties.Resources.ResourceManager.GetString(sender.ToString());
            // The resource named by sender is loaded first. Each placeholder is then replaced in
            // every occurrence, with a start of 1 and a count of -1. CompareMethod.Text makes the
            // match case-insensitive. Single quotes in the values are doubled so they fit inside
            // quoted SQL literals, e.g. server a'b becomes a''b.
            cmdsql = Strings.Replace(cmdsql, "#服务器1#", this.txtfwq.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#服务器2#", this.txtfwq2.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#用户名1#", this.txtuser.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#用户名2#", this.txtuser2.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#密码1#", this.txtpwd.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#密码2#", this.txtpwd2.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#数据库1#", this.comboBox1.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
            cmdsql = Strings.Replace(cmdsql, "#数据库2#", this.comboBox2.Text.Replace("'", "''"), 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
        }


        private void frm_twoser_Load(object sender, EventArgs e)
        {
            // The file sits next to the executable. It is read here and written back by
            // frm_twoser_FormClosed.
            xmlfilename = System.Windows.Forms.Application.StartupPath + "\\dbconfig.xml";
            this.toolStrip1.Visible = true;
            //检查配置文件是否存在
            if (File.Exists(xmlfilename))
            {
                DataTable dt1 = new DataTable();
                // The file is written with its schema, so ReadXml can rebuild the columns without
                // a predefined table. The first row is expected to exist and to have every column
                // used below.
                dt1.ReadXml(xmlfilename);
                this.txtfwq.Text = dt1.Rows[0]["服务器1"].ToString();
                this.txtfwq2.Text = dt1.Rows[0]["服务器2"].ToString();
                // Stored passwords go through unprotectpwd, so both protected and plain stored
                // values end up as plain text in the boxes.
                this.txtpwd.Text = unprotectpwd(dt1.Rows[0]["密码1"].ToString());
                this.txtpwd2.Text = unprotectpwd(dt1.Rows[0]["密码2"].ToString());
                this.txtuser.Text = dt1.Rows[0]["用户1"].ToString();
                this.txtuser2.Text = dt1.Rows[0]["用户2"].ToString();
                this.comboBox1.Text = dt1.Rows[0]["数据库1"].ToString();
                this.comboBox2.Text = dt1.Rows[0]["数据库2"].ToString();
            }
           
            // The product version is appended to the title set by the designer.
            this.Text = this.Text + " " + Application.ProductVersion;
        }

        /// <summary>
        /// Set in frm_twoser_Load. The close handler writes to the same path.
        /// </summary>
        string xmlfilename;
        /// <summary>
        /// Saves the current connection fields as a single-row table. WriteSchema embeds the
        /// schema, which lets DataTable.ReadXml load it again at startup.
        /// </summary>
        private void frm_twoser_FormClosed(object sender, FormClosedEventArgs e)
        {
            //保存连接
            //记录最后到结果
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("服务器1");
            dt1.Columns.Add("服务器2");
            dt1.Columns.Add("密码1");
            dt1.Columns.Add("密码2");
            dt1.Columns.Add("用户1");
            dt1.Columns.Add("用户2");
            dt1.Columns.Add("数据库1");
            dt1.Columns.Add("数据库2");
            
            // Adds the one row, with its first column set to "". Every column is then overwritten
            // by name.
            dt1.Rows.Add("");

            dt1.Rows[0]["服务器1"]=this.txtfwq.Text;
            dt1.Rows[0]["服务器2"]=this.txtfwq2.Text;
            // Passwords are saved protected for the current Windows user, never as typed.
            dt1.Rows[0]["密码1"]=protectpwd(this.txtpwd.Text);
            dt1.Rows[0]["密码2"]=protectpwd(this.txtpwd2.Text);
            dt1.Rows[0]["用户1"]=this.txtuser.Text;
            dt1.Rows[0]["用户2"]=this.txtuser2.Text;
            dt1.Rows[0]["数据库1"]=this.comboBox1.Text;
            dt1.Rows[0]["数据库2"]=this.comboBox2.Text;
            dt1.TableName = "数据库连接配置";

            dt1.WriteXml(xmlfilename,XmlWriteMode.WriteSchema);
        }

        //密码按当前用户加密后保存
        private static string protectpwd(string pwd)
        {
            // Empty input is returned unchanged. Other text is encoded as UTF-8, protected with
            // DPAPI for the current user, and stored as Base64, so only the same user account can
            // read it back.
            if (string.IsNullOrEmpty(pwd)) return pwd;
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        //读取保存的密码,旧配置中的明文原样返回
        private static string unprotectpwd(string stored)
        {
            // Returns the stored value unchanged when it cannot be unprotected. For example, "abc"
            // is not valid Base64 and throws FormatException, so it comes back as "abc". Base64
            // text that another user protected, or that was never protected, throws
            // CryptographicException and is returned as is too.
            if (string.IsNullOrEmpty(stored)) return stored;
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        private void buthw_Click(object sender, EventArgs e)
        {
            // Tag holds the old value while the two sides swap server, password, user and database
            // text. The version combos and the open connections are not swapped, so mycon1 and
            // mycon2 only match the boxes again after reconnecting.
            this.txtfwq.Tag = this.txtfwq.Text;
            this.txtfwq.Text = this.txtfwq2.Text;
            this.txtfwq2.Text = this.txtfwq.Tag.ToString();
            
            this.txtpwd.Tag = this.txtpwd.Text;
            this.txtpwd.Text = this.txtpwd2.Text;
            this.txtpwd2.Text = this.txtpwd.Tag.ToString();
            
            this.txtuser.Tag = this.txtuser.Text;
            this.txtuser.Text = this.txtuser2.Text;
            this.txtuser2.Text = this.txtuser.Tag.ToString();
            
            this.comboBox1.Tag = this.comboBox1.Text;
            this.comboBox1.Text = this.comboBox2.Text;
            this.comboBox2.Text = this.comboBox1.Tag.ToString();
        }

        /// <summary>
        /// Runs the "comdbsp" script through dbdata_Runres on connection 1, with the 2005 suffix
        /// when selected. A null result leaves the grid unchanged.
        /// </summary>
        private void tsbutsp_Click(object sender, EventArgs e)
        {
            DataTable dt1 = dbdata_Runres("comdbsp");
            if (dt1 != null)
            {
                dt1.TableName = "存储过程的比较";
                this.dataGrid1.DataSource = dt1;
            }
        }

        private void tss1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern with the "comdbtable2" script, shown in dataGrid2.
        /// </summary>
        private void tsbut03_Click(object sender, EventArgs e)
        {
            DataTable dt1 = dbdata_Runres("comdbtable2");
            if (dt1 != null)
            {
                dt1.TableName = "数据库表的比较";
                this.dataGrid2.DataSource = dt1;
            }
        }

        private void tsbut06_Click(object sender, EventArgs e)
        {
            //检测2005的连接
            string versql ;
            // The resource name follows the value from issqlVer. "1" with 2005 selected runs
            // "comdbtable3", which dbdata_Runres extends to "comdbtable32005". "1" with 2008
            // selected passes "comdbtable32005" directly, so "1" always runs the same script. "0"
            // runs "comdbtable3", suffixed only when 2005 is selected. "-1" leaves dt1 null and
            // the grid unchanged.
            versql = issqlVer();
            DataTable dt1 = null;
            if (versql == "1" && cmbver1.Text == "2005")
            {
                dt1 = dbdata_Runres("comdbtable3");
            }else if (versql =="0")
            {
                dt1 = dbdata_Runres("comdbtable3");
            }
            else if (versql =="1")
            {
                dt1 = dbdata_Runres("comdbtable32005");
            }
            if (dt1 != null)
            {
                dt1.TableName = "数据库表的比较方式2";
                this.dataGrid3.DataSource = dt1;
            }
        }

        /// <summary>
        /// Returns the first cell of the first row from the "sqlver" resource query, run on
        /// connection 1. Returns "-1" when connection 1 is not open, or no table or row comes back.
        /// </summary>
        private string issqlVer()
        {
            if (!(mycon1 != null && mycon1.State == ConnectionState.Open))
            {
                return "-1";
            }
            string tsql = sqlctrol.Properties.Resources.ResourceManager.GetString("sqlver");
            SqlDataAdapter sda;
            DataSet ds = new DataSet();
            SqlCommand mycmd = new SqlCommand(tsql, mycon1);
            mycmd.CommandTimeout = 0;
            sda = new SqlDataAdapter();
            sda.SelectCommand = mycmd;
            // Fill is not wrapped in try, so a query error propagates to tsbut06_Click.
            sda.Fill(ds);

            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return "-1";
        }

        private void tssrun1_Click(object sender, EventArgs e)
        {
            //执行脚本
            DialogResult dr;
            // The script runs only after OK in this dialog. Connection 1 runs it with every result
            // set returned. When not connected, ds is null and the grid is left without a source.
            dr = MessageBox.Show("确实要执行sql语句吗?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                cmdsql = this.txtsql.Text;
                DataSet ds = dbdata1_getRunSql(cmdsql);
                this.dataGrid4.NavigateBack();
                this.dataGrid4.DataSource = ds;
            }
        }

        private void tsbutfx1_Click(object sender, EventArgs e)
        {
            tss1.Text = "执行分析...";
            // PARSEONLY is a session setting, so all three commands run on the same mycon1
            // session. Statements are checked but not executed between on and off. dbdata1_Runsql
            // catches parse errors, so the off command always runs.
            cmdsql = "SET PARSEONLY on ";
            dbdata1_Runsql(cmdsql);
            cmdsql = this.txtsql.Text;
            dbdata1_Runsql(cmdsql);
            cmdsql = "SET PARSEONLY off";
            dbdata1_Runsql(cmdsql);
        }

        private void tsbutfx2_Click(object sender, EventArgs e)
        {
            //执行分析数据库2
            cmdsql = "SET PARSEONLY on ";
            // dbdata2_Runsql does not catch, so the parse error is caught here. This lets the
            // session's PARSEONLY be switched off before the error is shown.
            dbdata2_Runsql(cmdsql); cmdsql = this.txtsql.Text;
            string err = null;
            try
            {
                dbdata2_Runsql(cmdsql);
            }
            catch (SqlException sqle)
            {
                err = sqle.Message;
            }
            //出错时也要关闭PARSEONLY,然后显示错误
            cmdsql = "SET PARSEONLY off";
            dbdata2_Runsql(cmdsql);
            if (err != null)
            {
                // The off command has already set tslmsg to "完成" and tss1 to "...". Both are
                // overwritten here so the error text stays visible.
                tslmsg.Text = "....";
                tss1.Text = err;
            }
            
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            //执行脚本2
            DialogResult dr;
            // Same as tssrun1_Click, but the script runs on connection 2.
            dr = MessageBox.Show("确实要执行sql语句吗?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                cmdsql = this.txtsql.Text;
                DataSet ds = dbdata2_getRunSql(cmdsql);
                this.dataGrid4.NavigateBack();
                this.dataGrid4.DataSource = ds;
            }
        }
        
        private void tsmenu01_Click(object sender, EventArgs e)
        {
            //快捷菜单
            ToolStripMenuItem ts1 = (ToolStripMenuItem)sender;
            
            // One handler serves all seven menu items and picks the resource by item name, so
            // tsmenu03 loads "sql_tsmenu03". The text only goes into the editor and is not run.
            cmdsql = Properties.Resources.ResourceManager.GetString("sql_" + ts1.Name);
            txtsql.Text = cmdsql;
        }

        private void tslbllink_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a web address relies on the shell to choose a browser. When that throws
                // Win32Exception, the same address is passed to xdg-open.
                Process.Start("http://www.sample-soft.example/");
            }
            catch (Win32Exception)
            {
                //Mono下打开网址失败时交给xdg-open
                Process.Start("xdg-open", "http://www.sample-soft.example/");
            }
        }

       
    }
}
