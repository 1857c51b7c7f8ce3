namespace sqlctrol
{
    partial class frm_twoser
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_twoser));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbver1 = new System.Windows.Forms.ComboBox();
            this.butload = new System.Windows.Forms.Button();
            this.butcon1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.txtfwq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbver2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buthw = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.butcon2 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtpwd2 = new System.Windows.Forms.TextBox();
            this.txtuser2 = new System.Windows.Forms.TextBox();
            this.txtfwq2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbut01 = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbutsp = new System.Windows.Forms.ToolStripButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGrid2 = new System.Windows.Forms.DataGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbut03 = new System.Windows.Forms.ToolStripButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGrid3 = new System.Windows.Forms.DataGrid();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbut06 = new System.Windows.Forms.ToolStripButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGrid4 = new System.Windows.Forms.DataGrid();
            this.txtsql = new System.Windows.Forms.TextBox();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsbutfx1 = new System.Windows.Forms.ToolStripButton();
            this.tssrun1 = new System.Windows.Forms.ToolStripButton();
            this.tsbutfx2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tslmsg = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenu01 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu02 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu03 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu04 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu05 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu06 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenu07 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslbllink = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tss1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid4)).BeginInit();
            this.toolStrip5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(612, 399);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(604, 374);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "数据库连接";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(598, 368);
            this.splitContainer1.SplitterDistance = 326;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbver1);
            this.groupBox1.Controls.Add(this.butload);
            this.groupBox1.Controls.Add(this.butcon1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtpwd);
            this.groupBox1.Controls.Add(this.txtuser);
            this.groupBox1.Controls.Add(this.txtfwq);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 368);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "比较新的库";
            // 
            // cmbver1
            // 
            this.cmbver1.FormattingEnabled = true;
            this.cmbver1.Items.AddRange(new object[] {
            "2000",
            "2005",
            "2008"});
            this.cmbver1.Location = new System.Drawing.Point(89, 253);
            this.cmbver1.Name = "cmbver1";
            this.cmbver1.Size = new System.Drawing.Size(150, 20);
            this.cmbver1.TabIndex = 12;
            // 
            // butload
            // 
            this.butload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butload.Location = new System.Drawing.Point(149, 162);
            this.butload.Name = "butload";
            this.butload.Size = new System.Drawing.Size(90, 24);
            this.butload.TabIndex = 11;
            this.butload.Text = "load";
            this.butload.UseVisualStyleBackColor = true;
            this.butload.Click += new System.EventHandler(this.butload_Click);
            // 
            // butcon1
            // 
            this.butcon1.Location = new System.Drawing.Point(117, 206);
            this.butcon1.Name = "butcon1";
            this.butcon1.Size = new System.Drawing.Size(93, 22);
            this.butcon1.TabIndex = 10;
            this.butcon1.Text = "连接";
            this.butcon1.UseVisualStyleBackColor = true;
            this.butcon1.Click += new System.EventHandler(this.butcon1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(86, 136);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(157, 20);
            this.comboBox1.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 256);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "版本";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "数据库1";
            // 
            // txtpwd
            // 
            this.txtpwd.Location = new System.Drawing.Point(86, 97);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Size = new System.Drawing.Size(153, 21);
            this.txtpwd.TabIndex = 5;
            // 
            // txtuser
            // 
            this.txtuser.Location = new System.Drawing.Point(86, 60);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(153, 21);
            this.txtuser.TabIndex = 6;
            this.txtuser.Text = "sa";
            // 
            // txtfwq
            // 
            this.txtfwq.Location = new System.Drawing.Point(86, 29);
            this.txtfwq.Name = "txtfwq";
            this.txtfwq.Size = new System.Drawing.Size(153, 21);
            this.txtfwq.TabIndex = 7;
            this.txtfwq.Text = ".";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "密码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "用户名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "名称";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbver2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.buthw);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.butcon2);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtpwd2);
            this.groupBox2.Controls.Add(this.txtuser2);
            this.groupBox2.Controls.Add(this.txtfwq2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(268, 368);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "要比较的数据库";
            // 
            // cmbver2
            // 
            this.cmbver2.FormattingEnabled = true;
            this.cmbver2.Items.AddRange(new object[] {
            "2000",
            "2005",
            "2008"});
            this.cmbver2.Location = new System.Drawing.Point(89, 256);
            this.cmbver2.Name = "cmbver2";
            this.cmbver2.Size = new System.Drawing.Size(150, 20);
            this.cmbver2.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 259);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "版本";
            // 
            // buthw
            // 
            this.buthw.Location = new System.Drawing.Point(6, 296);
            this.buthw.Name = "buthw";
            this.buthw.Size = new System.Drawing.Size(103, 34);
            this.buthw.TabIndex = 12;
            this.buthw.Text = "←乾坤大挪移→";
            this.buthw.UseVisualStyleBackColor = true;
            this.buthw.Click += new System.EventHandler(this.buthw_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(149, 162);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 24);
            this.button1.TabIndex = 11;
            this.button1.Text = "load";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // butcon2
            // 
            this.butcon2.Location = new System.Drawing.Point(120, 206);
            this.butcon2.Name = "butcon2";
            this.butcon2.Size = new System.Drawing.Size(93, 22);
            this.butcon2.TabIndex = 10;
            this.butcon2.Text = "连接";
            this.butcon2.UseVisualStyleBackColor = true;
            this.butcon2.Click += new System.EventHandler(this.butcon2_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(82, 136);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(157, 20);
            this.comboBox2.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "数据库1";
            // 
            // txtpwd2
            // 
            this.txtpwd2.Location = new System.Drawing.Point(86, 97);
            this.txtpwd2.Name = "txtpwd2";
            this.txtpwd2.Size = new System.Drawing.Size(153, 21);
            this.txtpwd2.TabIndex = 5;
            // 
            // txtuser2
            // 
            this.txtuser2.Location = new System.Drawing.Point(86, 60);
            this.txtuser2.Name = "txtuser2";
            this.txtuser2.Size = new System.Drawing.Size(153, 21);
            this.txtuser2.TabIndex = 6;
            this.txtuser2.Text = "sa";
            // 
            // txtfwq2
            // 
            this.txtfwq2.Location = new System.Drawing.Point(86, 29);
            this.txtfwq2.Name = "txtfwq2";
            this.txtfwq2.Size = new System.Drawing.Size(153, 21);
            this.txtfwq2.TabIndex = 7;
            this.txtfwq2.Text = ".";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(39, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "密码";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "用户名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "名称";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Controls.Add(this.toolStrip1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(604, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据库对比";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.DataMember = "";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.Location = new System.Drawing.Point(3, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(598, 343);
            this.dataGridView1.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbut01});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(598, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbut01
            // 
            this.tsbut01.Image = global::sqlctrol.Properties.Resources.search;
            this.tsbut01.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbut01.Name = "tsbut01";
            this.tsbut01.Size = new System.Drawing.Size(75, 22);
            this.tsbut01.Text = "执行对比";
            this.tsbut01.Click += new System.EventHandler(this.tsbut01_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGrid1);
            this.tabPage3.Controls.Add(this.toolStrip2);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(604, 374);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "存储过程比较";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGrid1
            // 
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(3, 28);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new System.Drawing.Size(598, 343);
            this.dataGrid1.TabIndex = 3;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbutsp});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(598, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbutsp
            // 
            this.tsbutsp.Image = global::sqlctrol.Properties.Resources.search;
            this.tsbutsp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbutsp.Name = "tsbutsp";
            this.tsbutsp.Size = new System.Drawing.Size(75, 22);
            this.tsbutsp.Text = "执行对比";
            this.tsbutsp.Click += new System.EventHandler(this.tsbutsp_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGrid2);
            this.tabPage4.Controls.Add(this.toolStrip3);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(604, 374);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "数据库表比较1";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGrid2
            // 
            this.dataGrid2.DataMember = "";
            this.dataGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid2.Location = new System.Drawing.Point(3, 28);
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.ReadOnly = true;
            this.dataGrid2.Size = new System.Drawing.Size(598, 343);
            this.dataGrid2.TabIndex = 4;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbut03});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(598, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsbut03
            // 
            this.tsbut03.Image = global::sqlctrol.Properties.Resources.search;
            this.tsbut03.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbut03.Name = "tsbut03";
            this.tsbut03.Size = new System.Drawing.Size(75, 22);
            this.tsbut03.Text = "执行对比";
            this.tsbut03.Click += new System.EventHandler(this.tsbut03_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGrid3);
            this.tabPage5.Controls.Add(this.toolStrip4);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(604, 374);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "数据表比较2";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGrid3
            // 
            this.dataGrid3.DataMember = "";
            this.dataGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid3.Location = new System.Drawing.Point(3, 28);
            this.dataGrid3.Name = "dataGrid3";
            this.dataGrid3.ReadOnly = true;
            this.dataGrid3.Size = new System.Drawing.Size(598, 343);
            this.dataGrid3.TabIndex = 5;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbut06});
            this.toolStrip4.Location = new System.Drawing.Point(3, 3);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(598, 25);
            this.toolStrip4.TabIndex = 3;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbut06
            // 
            this.tsbut06.Image = global::sqlctrol.Properties.Resources.search;
            this.tsbut06.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbut06.Name = "tsbut06";
            this.tsbut06.Size = new System.Drawing.Size(75, 22);
            this.tsbut06.Text = "执行对比";
            this.tsbut06.Click += new System.EventHandler(this.tsbut06_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dataGrid4);
            this.tabPage6.Controls.Add(this.txtsql);
            this.tabPage6.Controls.Add(this.toolStrip5);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(604, 374);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "执行SQL";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dataGrid4
            // 
            this.dataGrid4.DataMember = "";
            this.dataGrid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid4.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid4.Location = new System.Drawing.Point(3, 155);
            this.dataGrid4.Name = "dataGrid4";
            this.dataGrid4.ReadOnly = true;
            this.dataGrid4.Size = new System.Drawing.Size(598, 216);
            this.dataGrid4.TabIndex = 6;
            // 
            // txtsql
            // 
            this.txtsql.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtsql.Location = new System.Drawing.Point(3, 28);
            this.txtsql.Multiline = true;
            this.txtsql.Name = "txtsql";
            this.txtsql.Size = new System.Drawing.Size(598, 127);
            this.txtsql.TabIndex = 5;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbutfx1,
            this.tssrun1,
            this.tsbutfx2,
            this.toolStripButton1,
            this.tslmsg,
            this.toolStripDropDownButton1});
            this.toolStrip5.Location = new System.Drawing.Point(3, 3);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(598, 25);
            this.toolStrip5.TabIndex = 4;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsbutfx1
            // 
            this.tsbutfx1.Image = global::sqlctrol.Properties.Resources.AveDesk_Morado;
            this.tsbutfx1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbutfx1.Name = "tsbutfx1";
            this.tsbutfx1.Size = new System.Drawing.Size(69, 22);
            this.tsbutfx1.Text = "库1分析";
            this.tsbutfx1.Click += new System.EventHandler(this.tsbutfx1_Click);
            // 
            // tssrun1
            // 
            this.tssrun1.Image = global::sqlctrol.Properties.Resources.Play;
            this.tssrun1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssrun1.Name = "tssrun1";
            this.tssrun1.Size = new System.Drawing.Size(69, 22);
            this.tssrun1.Text = "库1执行";
            this.tssrun1.Click += new System.EventHandler(this.tssrun1_Click);
            // 
            // tsbutfx2
            // 
            this.tsbutfx2.Image = global::sqlctrol.Properties.Resources.AveDesk_Morado;
            this.tsbutfx2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbutfx2.Name = "tsbutfx2";
            this.tsbutfx2.Size = new System.Drawing.Size(69, 22);
            this.tsbutfx2.Text = "库2分析";
            this.tsbutfx2.Click += new System.EventHandler(this.tsbutfx2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::sqlctrol.Properties.Resources.Play;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(69, 22);
            this.toolStripButton1.Text = "库2执行";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tslmsg
            // 
            this.tslmsg.Name = "tslmsg";
            this.tslmsg.Size = new System.Drawing.Size(23, 22);
            this.tslmsg.Text = "....";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenu01,
            this.tsmenu02,
            this.tsmenu03,
            this.tsmenu04,
            this.tsmenu05,
            this.tsmenu06,
            this.tsmenu07});
            this.toolStripDropDownButton1.Image = global::sqlctrol.Properties.Resources._73_2;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(73, 22);
            this.toolStripDropDownButton1.Text = "常用sql";
            // 
            // tsmenu01
            // 
            this.tsmenu01.Name = "tsmenu01";
            this.tsmenu01.Size = new System.Drawing.Size(146, 22);
            this.tsmenu01.Text = "获取服务器名";
            this.tsmenu01.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu02
            // 
            this.tsmenu02.Name = "tsmenu02";
            this.tsmenu02.Size = new System.Drawing.Size(146, 22);
            this.tsmenu02.Text = "版本信息";
            this.tsmenu02.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu03
            // 
            this.tsmenu03.Name = "tsmenu03";
            this.tsmenu03.Size = new System.Drawing.Size(146, 22);
            this.tsmenu03.Text = "库列表";
            this.tsmenu03.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu04
            // 
            this.tsmenu04.Name = "tsmenu04";
            this.tsmenu04.Size = new System.Drawing.Size(146, 22);
            this.tsmenu04.Text = "数据库表";
            this.tsmenu04.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu05
            // 
            this.tsmenu05.Name = "tsmenu05";
            this.tsmenu05.Size = new System.Drawing.Size(146, 22);
            this.tsmenu05.Text = "表列信息";
            this.tsmenu05.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu06
            // 
            this.tsmenu06.Name = "tsmenu06";
            this.tsmenu06.Size = new System.Drawing.Size(146, 22);
            this.tsmenu06.Text = "动态执行sql";
            this.tsmenu06.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tsmenu07
            // 
            this.tsmenu07.Name = "tsmenu07";
            this.tsmenu07.Size = new System.Drawing.Size(146, 22);
            this.tsmenu07.Text = "用户连接";
            this.tsmenu07.Click += new System.EventHandler(this.tsmenu01_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.textBox1);
            this.tabPage7.Controls.Add(this.toolStrip6);
            this.tabPage7.Location = new System.Drawing.Point(4, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(604, 374);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "关于...";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(3, 28);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(598, 343);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "\r\n                示例软件工作室\r\n                       http://www.sample-soft.example\r\n\r\n1，数据库对比，运行程序的电脑可以连接到两个数据库\r\n2，其他比较，保证服务器1可以访问服务器2的sql服务器\r\n3，数据库表比较1，简单的比较，只列出不同\r\n   数据库表比较2，详细列出两表的不同和列的信息\r\n";
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tslbllink});
            this.toolStrip6.Location = new System.Drawing.Point(3, 3);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(598, 25);
            this.toolStrip6.TabIndex = 0;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(187, 22);
            this.toolStripLabel1.Text = "数据库管理工具---数据库结构对比";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslbllink
            // 
            this.tslbllink.IsLink = true;
            this.tslbllink.Name = "tslbllink";
            this.tslbllink.Size = new System.Drawing.Size(112, 22);
            this.tslbllink.Text = "http://www.sample-soft.example";
            this.tslbllink.Click += new System.EventHandler(this.tslbllink_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tss1,
            this.tss2,
            this.tss3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 399);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(612, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(335, 17);
            this.tss1.Spring = true;
            this.tss1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tss1.Click += new System.EventHandler(this.tss1_Click);
            // 
            // tss2
            // 
            this.tss2.AutoSize = false;
            this.tss2.Name = "tss2";
            this.tss2.Size = new System.Drawing.Size(131, 17);
            this.tss2.Text = "con1";
            // 
            // tss3
            // 
            this.tss3.AutoSize = false;
            this.tss3.Name = "tss3";
            this.tss3.Size = new System.Drawing.Size(131, 17);
            this.tss3.Text = "con2";
            // 
            // frm_twoser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 421);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_twoser";
            this.Text = "数据库对比 示例作者 QQ 10000000";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_twoser_FormClosed);
            this.Load += new System.EventHandler(this.frm_twoser_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid4)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtpwd;
        private System.Windows.Forms.TextBox txtuser;
        private System.Windows.Forms.TextBox txtfwq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtpwd2;
        private System.Windows.Forms.TextBox txtuser2;
        private System.Windows.Forms.TextBox txtfwq2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button butcon1;
        private System.Windows.Forms.Button butcon2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tss1;
        private System.Windows.Forms.ToolStripStatusLabel tss2;
        private System.Windows.Forms.ToolStripStatusLabel tss3;
        private System.Windows.Forms.Button butload;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGrid dataGridView1;
        private System.Windows.Forms.ToolStripButton tsbut01;
        private System.Windows.Forms.Button buthw;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbutsp;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGrid dataGrid2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbut03;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGrid dataGrid3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsbut06;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton tssrun1;
        private System.Windows.Forms.DataGrid dataGrid4;
        private System.Windows.Forms.TextBox txtsql;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton tsbutfx1;
        private System.Windows.Forms.ToolStripButton tsbutfx2;
        private System.Windows.Forms.ToolStripLabel tslmsg;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmenu01;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ToolStripMenuItem tsmenu02;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripMenuItem tsmenu03;
        private System.Windows.Forms.ToolStripMenuItem tsmenu04;
        private System.Windows.Forms.ToolStripMenuItem tsmenu05;
        private System.Windows.Forms.ToolStripMenuItem tsmenu06;
        private System.Windows.Forms.ToolStripMenuItem tsmenu07;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslbllink;
        private System.Windows.Forms.ComboBox cmbver1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbver2;
        private System.Windows.Forms.Label label10;
    }
}
