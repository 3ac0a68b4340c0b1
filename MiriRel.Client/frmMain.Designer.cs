namespace MiriRel.Client
{
    partial class frmMain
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiInto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntoNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIntoMember = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiIntoList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMember = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMemberAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMemberList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMemberFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMemberDeposit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDepositRule = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHotel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHotelAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHotelList = new System.Windows.Forms.ToolStripMenuItem();
            this.修改酒店基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiHotelNum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHotelChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoomAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoomFind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoomShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAccountAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAccountList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPasswordChange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslHotel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pMain = new System.Windows.Forms.SplitContainer();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labMemberCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkOrder = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.labRoomCount3 = new System.Windows.Forms.Label();
            this.labRoomCount2 = new System.Windows.Forms.Label();
            this.labRoomCount1 = new System.Windows.Forms.Label();
            this.labRoomCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labAccount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labHotelName = new System.Windows.Forms.Label();
            this.tmOrderList = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbMemberAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbIntoNormal = new System.Windows.Forms.ToolStripButton();
            this.tsbIntoMember = new System.Windows.Forms.ToolStripButton();
            this.tsbMemberFind = new System.Windows.Forms.ToolStripButton();
            this.tsbRoomShowAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbRoomFind = new System.Windows.Forms.ToolStripButton();
            this.tsbPasswordChange = new System.Windows.Forms.ToolStripButton();
            this.tsbQuit = new System.Windows.Forms.ToolStripButton();
            this.msMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.Panel1.SuspendLayout();
            this.pMain.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInto,
            this.tsmiMember,
            this.tsmiHotel,
            this.tsmiRoom,
            this.tsmiSystem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.msMain.Size = new System.Drawing.Size(1200, 24);
            this.msMain.TabIndex = 4;
            this.msMain.Text = "menuStrip1";
            // 
            // tsmiInto
            // 
            this.tsmiInto.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiIntoNormal,
            this.tsmiIntoMember,
            this.toolStripMenuItem3,
            this.tsmiIntoList});
            this.tsmiInto.Name = "tsmiInto";
            this.tsmiInto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.tsmiInto.Size = new System.Drawing.Size(80, 22);
            this.tsmiInto.Text = "入住管理(&I)";
            // 
            // tsmiIntoNormal
            // 
            this.tsmiIntoNormal.Name = "tsmiIntoNormal";
            this.tsmiIntoNormal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.tsmiIntoNormal.Size = new System.Drawing.Size(223, 22);
            this.tsmiIntoNormal.Text = "普通入住";
            this.tsmiIntoNormal.Click += new System.EventHandler(this.tsmiIntoNormal_Click);
            // 
            // tsmiIntoMember
            // 
            this.tsmiIntoMember.Name = "tsmiIntoMember";
            this.tsmiIntoMember.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.I)));
            this.tsmiIntoMember.Size = new System.Drawing.Size(223, 22);
            this.tsmiIntoMember.Text = "会员入住";
            this.tsmiIntoMember.Click += new System.EventHandler(this.tsmiIntoMember_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(220, 6);
            // 
            // tsmiIntoList
            // 
            this.tsmiIntoList.Name = "tsmiIntoList";
            this.tsmiIntoList.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.tsmiIntoList.Size = new System.Drawing.Size(223, 22);
            this.tsmiIntoList.Text = "入住信息查询";
            this.tsmiIntoList.Click += new System.EventHandler(this.tsmiIntoList_Click);
            // 
            // tsmiMember
            // 
            this.tsmiMember.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMemberAdd,
            this.tsmiMemberList,
            this.tsmiMemberFind,
            this.toolStripMenuItem4,
            this.tsmiMemberDeposit,
            this.tsmiDepositRule});
            this.tsmiMember.Name = "tsmiMember";
            this.tsmiMember.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M)));
            this.tsmiMember.Size = new System.Drawing.Size(88, 22);
            this.tsmiMember.Text = "会员管理(&M)";
            // 
            // tsmiMemberAdd
            // 
            this.tsmiMemberAdd.Name = "tsmiMemberAdd";
            this.tsmiMemberAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.tsmiMemberAdd.Size = new System.Drawing.Size(207, 22);
            this.tsmiMemberAdd.Text = "添加会员";
            this.tsmiMemberAdd.Click += new System.EventHandler(this.AddMemberTSMI_Click);
            // 
            // tsmiMemberList
            // 
            this.tsmiMemberList.Name = "tsmiMemberList";
            this.tsmiMemberList.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.M)));
            this.tsmiMemberList.Size = new System.Drawing.Size(207, 22);
            this.tsmiMemberList.Text = "管理会员";
            this.tsmiMemberList.Click += new System.EventHandler(this.MemberListTSMI_Click);
            // 
            // tsmiMemberFind
            // 
            this.tsmiMemberFind.Name = "tsmiMemberFind";
            this.tsmiMemberFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmiMemberFind.Size = new System.Drawing.Size(207, 22);
            this.tsmiMemberFind.Text = "查询会员";
            this.tsmiMemberFind.Click += new System.EventHandler(this.FindMemberTSMI_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(204, 6);
            // 
            // tsmiMemberDeposit
            // 
            this.tsmiMemberDeposit.Name = "tsmiMemberDeposit";
            this.tsmiMemberDeposit.Size = new System.Drawing.Size(207, 22);
            this.tsmiMemberDeposit.Text = "会员冲值";
            this.tsmiMemberDeposit.Click += new System.EventHandler(this.tsmiMemberDeposit_Click);
            // 
            // tsmiDepositRule
            // 
            this.tsmiDepositRule.Name = "tsmiDepositRule";
            this.tsmiDepositRule.Size = new System.Drawing.Size(207, 22);
            this.tsmiDepositRule.Text = "积分规则设置";
            this.tsmiDepositRule.Click += new System.EventHandler(this.tsmiDepositRule_Click);
            // 
            // tsmiHotel
            // 
            this.tsmiHotel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHotelAdd,
            this.tsmiHotelList,
            this.修改酒店基本信息ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tsmiHotelNum,
            this.tsmiHotelChange});
            this.tsmiHotel.Name = "tsmiHotel";
            this.tsmiHotel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.tsmiHotel.Size = new System.Drawing.Size(85, 22);
            this.tsmiHotel.Text = "酒店管理(&H)";
            // 
            // tsmiHotelAdd
            // 
            this.tsmiHotelAdd.Name = "tsmiHotelAdd";
            this.tsmiHotelAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.tsmiHotelAdd.Size = new System.Drawing.Size(204, 22);
            this.tsmiHotelAdd.Text = "增加酒店";
            this.tsmiHotelAdd.Click += new System.EventHandler(this.tsmiHotelAdd_Click);
            // 
            // tsmiHotelList
            // 
            this.tsmiHotelList.Name = "tsmiHotelList";
            this.tsmiHotelList.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.H)));
            this.tsmiHotelList.Size = new System.Drawing.Size(204, 22);
            this.tsmiHotelList.Text = "酒店列表";
            this.tsmiHotelList.Click += new System.EventHandler(this.tsmiHotelList_Click);
            // 
            // 修改酒店基本信息ToolStripMenuItem
            // 
            this.修改酒店基本信息ToolStripMenuItem.Name = "修改酒店基本信息ToolStripMenuItem";
            this.修改酒店基本信息ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.修改酒店基本信息ToolStripMenuItem.Text = "修改酒店基本信息";
            this.修改酒店基本信息ToolStripMenuItem.Click += new System.EventHandler(this.修改酒店基本信息ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
            // 
            // tsmiHotelNum
            // 
            this.tsmiHotelNum.Name = "tsmiHotelNum";
            this.tsmiHotelNum.Size = new System.Drawing.Size(204, 22);
            this.tsmiHotelNum.Text = "运营统计";
            this.tsmiHotelNum.Click += new System.EventHandler(this.tsmiHotelNum_Click);
            // 
            // tsmiHotelChange
            // 
            this.tsmiHotelChange.Name = "tsmiHotelChange";
            this.tsmiHotelChange.Size = new System.Drawing.Size(204, 22);
            this.tsmiHotelChange.Text = "切换酒店";
            this.tsmiHotelChange.Click += new System.EventHandler(this.tsmiHotelChange_Click);
            // 
            // tsmiRoom
            // 
            this.tsmiRoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRoomAdd,
            this.tsmiRoomFind,
            this.tsmiRoomShowAll});
            this.tsmiRoom.Name = "tsmiRoom";
            this.tsmiRoom.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.tsmiRoom.Size = new System.Drawing.Size(84, 22);
            this.tsmiRoom.Text = "房间管理(&R)";
            // 
            // tsmiRoomAdd
            // 
            this.tsmiRoomAdd.Name = "tsmiRoomAdd";
            this.tsmiRoomAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmiRoomAdd.Size = new System.Drawing.Size(169, 22);
            this.tsmiRoomAdd.Text = "添加房间";
            this.tsmiRoomAdd.Click += new System.EventHandler(this.tsmiRoomAdd_Click);
            // 
            // tsmiRoomFind
            // 
            this.tsmiRoomFind.Name = "tsmiRoomFind";
            this.tsmiRoomFind.Size = new System.Drawing.Size(169, 22);
            this.tsmiRoomFind.Text = "查找房间";
            this.tsmiRoomFind.Click += new System.EventHandler(this.tsmiRoomFind_Click);
            // 
            // tsmiRoomShowAll
            // 
            this.tsmiRoomShowAll.Name = "tsmiRoomShowAll";
            this.tsmiRoomShowAll.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiRoomShowAll.Size = new System.Drawing.Size(169, 22);
            this.tsmiRoomShowAll.Text = "显示全部房间";
            this.tsmiRoomShowAll.Click += new System.EventHandler(this.tsmiRoomShowAll_Click);
            // 
            // tsmiSystem
            // 
            this.tsmiSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAccountAdd,
            this.tsmiAccountList,
            this.tsmiPasswordChange,
            this.toolStripMenuItem1,
            this.tsmiDictionary,
            this.toolStripMenuItem5,
            this.tsmiLeave,
            this.tsmiQuit});
            this.tsmiSystem.Name = "tsmiSystem";
            this.tsmiSystem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.tsmiSystem.Size = new System.Drawing.Size(83, 22);
            this.tsmiSystem.Text = "系统管理(&S)";
            // 
            // tsmiAccountAdd
            // 
            this.tsmiAccountAdd.Name = "tsmiAccountAdd";
            this.tsmiAccountAdd.Size = new System.Drawing.Size(147, 22);
            this.tsmiAccountAdd.Text = "添加帐号";
            this.tsmiAccountAdd.Click += new System.EventHandler(this.tsmiAccountAdd_Click);
            // 
            // tsmiAccountList
            // 
            this.tsmiAccountList.Name = "tsmiAccountList";
            this.tsmiAccountList.Size = new System.Drawing.Size(147, 22);
            this.tsmiAccountList.Text = "帐号管理";
            this.tsmiAccountList.Click += new System.EventHandler(this.tsmiAccountList_Click);
            // 
            // tsmiPasswordChange
            // 
            this.tsmiPasswordChange.Name = "tsmiPasswordChange";
            this.tsmiPasswordChange.Size = new System.Drawing.Size(147, 22);
            this.tsmiPasswordChange.Text = "修改密码";
            this.tsmiPasswordChange.Click += new System.EventHandler(this.tsmiPasswordChange_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
            // 
            // tsmiDictionary
            // 
            this.tsmiDictionary.Name = "tsmiDictionary";
            this.tsmiDictionary.Size = new System.Drawing.Size(147, 22);
            this.tsmiDictionary.Text = "字典设置";
            this.tsmiDictionary.Click += new System.EventHandler(this.tsmiDictionary_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(144, 6);
            // 
            // tsmiLeave
            // 
            this.tsmiLeave.Name = "tsmiLeave";
            this.tsmiLeave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsmiLeave.Size = new System.Drawing.Size(147, 22);
            this.tsmiLeave.Text = "注销";
            this.tsmiLeave.Click += new System.EventHandler(this.tsmiLeave_Click);
            // 
            // tsmiQuit
            // 
            this.tsmiQuit.Name = "tsmiQuit";
            this.tsmiQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.tsmiQuit.Size = new System.Drawing.Size(147, 22);
            this.tsmiQuit.Text = "退出";
            this.tsmiQuit.Click += new System.EventHandler(this.QuitTSMI_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslHotel});
            this.ssMain.Location = new System.Drawing.Point(0, 719);
            this.ssMain.Name = "ssMain";
            this.ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
            this.ssMain.Size = new System.Drawing.Size(1200, 22);
            this.ssMain.TabIndex = 6;
            this.ssMain.Text = "statusStrip1";
            // 
            // tsslHotel
            // 
            this.tsslHotel.Name = "tsslHotel";
            this.tsslHotel.Size = new System.Drawing.Size(236, 17);
            this.tsslHotel.Text = "当前酒店：示例酒店";
            // 
            // pMain
            // 
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.pMain.IsSplitterFixed = true;
            this.pMain.Location = new System.Drawing.Point(0, 134);
            this.pMain.Name = "pMain";
            // 
            // pMain.Panel1
            // 
            this.pMain.Panel1.BackgroundImage = global::MiriRel.Client.Properties.Resources.分隔线;
            this.pMain.Panel1.Controls.Add(this.groupBox5);
            this.pMain.Panel1.Controls.Add(this.groupBox4);
            this.pMain.Panel1.Controls.Add(this.groupBox3);
            this.pMain.Panel1.Controls.Add(this.groupBox2);
            this.pMain.Panel1.Controls.Add(this.groupBox1);
            // 
            // pMain.Panel2
            // 
            this.pMain.Panel2.AutoScroll = true;
            this.pMain.Panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pMain.Panel2.BackgroundImage = global::MiriRel.Client.Properties.Resources.主体背景;
            this.pMain.Panel2.Resize += new System.EventHandler(this.pMain_Panel2_Resize);
            this.pMain.Size = new System.Drawing.Size(1200, 585);
            this.pMain.SplitterDistance = 240;
            this.pMain.TabIndex = 10;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(13, 427);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(212, 68);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "技术支持";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(179, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "示例软件技术有限公司 ";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labMemberCount);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(13, 356);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(212, 67);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "会员信息";
            // 
            // labMemberCount
            // 
            this.labMemberCount.AutoSize = true;
            this.labMemberCount.Location = new System.Drawing.Point(83, 33);
            this.labMemberCount.Name = "labMemberCount";
            this.labMemberCount.Size = new System.Drawing.Size(11, 12);
            this.labMemberCount.TabIndex = 1;
            this.labMemberCount.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "会员数量：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Location = new System.Drawing.Point(13, 263);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(212, 90);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "房态说明";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkOrder);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.labRoomCount3);
            this.groupBox2.Controls.Add(this.labRoomCount2);
            this.groupBox2.Controls.Add(this.labRoomCount1);
            this.groupBox2.Controls.Add(this.labRoomCount);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(13, 107);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(212, 150);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "房间信息";
            // 
            // linkOrder
            // 
            this.linkOrder.AutoSize = true;
            this.linkOrder.Location = new System.Drawing.Point(93, 129);
            this.linkOrder.Name = "linkOrder";
            this.linkOrder.Size = new System.Drawing.Size(29, 12);
            this.linkOrder.TabIndex = 9;
            this.linkOrder.TabStop = true;
            this.linkOrder.Text = "暂无";
            this.linkOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOrder_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "预订消息：";
            // 
            // labRoomCount3
            // 
            this.labRoomCount3.AutoSize = true;
            this.labRoomCount3.Location = new System.Drawing.Point(94, 104);
            this.labRoomCount3.Name = "labRoomCount3";
            this.labRoomCount3.Size = new System.Drawing.Size(11, 12);
            this.labRoomCount3.TabIndex = 7;
            this.labRoomCount3.Text = "0";
            // 
            // labRoomCount2
            // 
            this.labRoomCount2.AutoSize = true;
            this.labRoomCount2.Location = new System.Drawing.Point(94, 78);
            this.labRoomCount2.Name = "labRoomCount2";
            this.labRoomCount2.Size = new System.Drawing.Size(11, 12);
            this.labRoomCount2.TabIndex = 6;
            this.labRoomCount2.Text = "0";
            // 
            // labRoomCount1
            // 
            this.labRoomCount1.AutoSize = true;
            this.labRoomCount1.Location = new System.Drawing.Point(94, 51);
            this.labRoomCount1.Name = "labRoomCount1";
            this.labRoomCount1.Size = new System.Drawing.Size(11, 12);
            this.labRoomCount1.TabIndex = 5;
            this.labRoomCount1.Text = "0";
            // 
            // labRoomCount
            // 
            this.labRoomCount.AutoSize = true;
            this.labRoomCount.Location = new System.Drawing.Point(94, 23);
            this.labRoomCount.Name = "labRoomCount";
            this.labRoomCount.Size = new System.Drawing.Size(11, 12);
            this.labRoomCount.TabIndex = 4;
            this.labRoomCount.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "入住数量：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "脏房数量：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "空房数量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "房间数量：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labAccount);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labHotelName);
            this.groupBox1.Location = new System.Drawing.Point(13, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前酒店";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "当前酒店：";
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new System.Drawing.Point(73, 58);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new System.Drawing.Size(29, 12);
            this.labAccount.TabIndex = 3;
            this.labAccount.Text = "帐号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "当前帐号：";
            // 
            // labHotelName
            // 
            this.labHotelName.AutoSize = true;
            this.labHotelName.Location = new System.Drawing.Point(73, 30);
            this.labHotelName.Name = "labHotelName";
            this.labHotelName.Size = new System.Drawing.Size(53, 12);
            this.labHotelName.TabIndex = 1;
            this.labHotelName.Text = "酒店名称";
            // 
            // tmOrderList
            // 
            this.tmOrderList.Enabled = true;
            this.tmOrderList.Interval = 10000;
            this.tmOrderList.Tick += new System.EventHandler(this.tmOrderList_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MiriRel.Client.Properties.Resources.房间状态说明;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(6, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 64);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // tsMain
            // 
            this.tsMain.BackgroundImage = global::MiriRel.Client.Properties.Resources.工具栏背景;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMemberAdd,
            this.tsbIntoNormal,
            this.tsbIntoMember,
            this.tsbMemberFind,
            this.tsbRoomShowAll,
            this.toolStripButton1,
            this.tsbRoomFind,
            this.tsbPasswordChange,
            this.tsbQuit});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1200, 110);
            this.tsMain.TabIndex = 7;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbMemberAdd
            // 
            this.tsbMemberAdd.AutoSize = false;
            this.tsbMemberAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbMemberAdd.BackgroundImage")));
            this.tsbMemberAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbMemberAdd.Image = global::MiriRel.Client.Properties.Resources.成为会员;
            this.tsbMemberAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMemberAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMemberAdd.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbMemberAdd.Name = "tsbMemberAdd";
            this.tsbMemberAdd.Size = new System.Drawing.Size(80, 90);
            this.tsbMemberAdd.Text = "成为会员";
            this.tsbMemberAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbMemberAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMemberAdd.Click += new System.EventHandler(this.addMemberTSB_Click);
            // 
            // tsbIntoNormal
            // 
            this.tsbIntoNormal.AutoSize = false;
            this.tsbIntoNormal.BackgroundImage = global::MiriRel.Client.Properties.Resources.工具栏按钮背景;
            this.tsbIntoNormal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbIntoNormal.Image = global::MiriRel.Client.Properties.Resources.普通入住;
            this.tsbIntoNormal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbIntoNormal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIntoNormal.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbIntoNormal.Name = "tsbIntoNormal";
            this.tsbIntoNormal.Size = new System.Drawing.Size(80, 90);
            this.tsbIntoNormal.Text = "普通入住";
            this.tsbIntoNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbIntoNormal.Click += new System.EventHandler(this.tsbIntoNormal_Click);
            // 
            // tsbIntoMember
            // 
            this.tsbIntoMember.AutoSize = false;
            this.tsbIntoMember.BackgroundImage = global::MiriRel.Client.Properties.Resources.工具栏按钮背景;
            this.tsbIntoMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbIntoMember.Image = global::MiriRel.Client.Properties.Resources.会员入住;
            this.tsbIntoMember.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbIntoMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIntoMember.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbIntoMember.Name = "tsbIntoMember";
            this.tsbIntoMember.Size = new System.Drawing.Size(80, 90);
            this.tsbIntoMember.Text = "会员入住";
            this.tsbIntoMember.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbIntoMember.Click += new System.EventHandler(this.tsbIntoMember_Click);
            // 
            // tsbMemberFind
            // 
            this.tsbMemberFind.AutoSize = false;
            this.tsbMemberFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbMemberFind.BackgroundImage")));
            this.tsbMemberFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbMemberFind.Image = global::MiriRel.Client.Properties.Resources.查询会员;
            this.tsbMemberFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMemberFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMemberFind.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbMemberFind.Name = "tsbMemberFind";
            this.tsbMemberFind.Size = new System.Drawing.Size(80, 90);
            this.tsbMemberFind.Text = "入住查询";
            this.tsbMemberFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMemberFind.Click += new System.EventHandler(this.tsbMemberFind_Click);
            // 
            // tsbRoomShowAll
            // 
            this.tsbRoomShowAll.AutoSize = false;
            this.tsbRoomShowAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbRoomShowAll.BackgroundImage")));
            this.tsbRoomShowAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbRoomShowAll.Image = global::MiriRel.Client.Properties.Resources.添加房间;
            this.tsbRoomShowAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRoomShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRoomShowAll.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbRoomShowAll.Name = "tsbRoomShowAll";
            this.tsbRoomShowAll.Size = new System.Drawing.Size(80, 90);
            this.tsbRoomShowAll.Text = "全部房间";
            this.tsbRoomShowAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRoomShowAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRoomShowAll.Click += new System.EventHandler(this.tsbRoomShowAll_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.BackgroundImage = global::MiriRel.Client.Properties.Resources.工具栏按钮背景;
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripButton1.Image = global::MiriRel.Client.Properties.Resources.预订图标;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(80, 90);
            this.toolStripButton1.Text = "查看预订";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbRoomFind
            // 
            this.tsbRoomFind.AutoSize = false;
            this.tsbRoomFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbRoomFind.BackgroundImage")));
            this.tsbRoomFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbRoomFind.Image = global::MiriRel.Client.Properties.Resources.查询房间;
            this.tsbRoomFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRoomFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRoomFind.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbRoomFind.Name = "tsbRoomFind";
            this.tsbRoomFind.Size = new System.Drawing.Size(80, 90);
            this.tsbRoomFind.Text = "运营统计";
            this.tsbRoomFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRoomFind.ToolTipText = "查找房间";
            this.tsbRoomFind.Click += new System.EventHandler(this.tsbRoomFind_Click);
            // 
            // tsbPasswordChange
            // 
            this.tsbPasswordChange.AutoSize = false;
            this.tsbPasswordChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbPasswordChange.BackgroundImage")));
            this.tsbPasswordChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbPasswordChange.Image = global::MiriRel.Client.Properties.Resources.修改密码;
            this.tsbPasswordChange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPasswordChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPasswordChange.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbPasswordChange.Name = "tsbPasswordChange";
            this.tsbPasswordChange.Size = new System.Drawing.Size(80, 90);
            this.tsbPasswordChange.Text = "修改密码";
            this.tsbPasswordChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPasswordChange.Click += new System.EventHandler(this.tsbPasswordChange_Click);
            // 
            // tsbQuit
            // 
            this.tsbQuit.AutoSize = false;
            this.tsbQuit.BackgroundImage = global::MiriRel.Client.Properties.Resources.工具栏按钮背景;
            this.tsbQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbQuit.Image = global::MiriRel.Client.Properties.Resources.退出系统;
            this.tsbQuit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbQuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuit.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.tsbQuit.Name = "tsbQuit";
            this.tsbQuit.Size = new System.Drawing.Size(80, 90);
            this.tsbQuit.Text = "退出系统";
            this.tsbQuit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbQuit.Click += new System.EventHandler(this.quitTSB_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 741);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(789, 498);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.pMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiLeave;
        private System.Windows.Forms.ToolStripMenuItem tsmiQuit;
        private System.Windows.Forms.ToolStripMenuItem tsmiHotel;
        private System.Windows.Forms.ToolStripMenuItem tsmiAccountList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasswordChange;
        private System.Windows.Forms.ToolStripMenuItem tsmiHotelList;
        private System.Windows.Forms.ToolStripMenuItem tsmiHotelAdd;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoomAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiMember;
        private System.Windows.Forms.ToolStripMenuItem tsmiMemberAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiMemberList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiHotelChange;
        private System.Windows.Forms.ToolStripMenuItem tsmiInto;
        private System.Windows.Forms.ToolStripMenuItem tsmiIntoNormal;
        private System.Windows.Forms.ToolStripMenuItem tsmiIntoMember;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiIntoList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmiDepositRule;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbIntoNormal;
        private System.Windows.Forms.ToolStripButton tsbIntoMember;
        private System.Windows.Forms.ToolStripButton tsbRoomShowAll;
        private System.Windows.Forms.ToolStripButton tsbMemberAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiMemberDeposit;
        private System.Windows.Forms.ToolStripMenuItem tsmiMemberFind;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoomFind;
        private System.Windows.Forms.ToolStripButton tsbPasswordChange;
        private System.Windows.Forms.ToolStripButton tsbQuit;
        private System.Windows.Forms.ToolStripStatusLabel tsslHotel;
        private System.Windows.Forms.ToolStripMenuItem tsmiHotelNum;
        private System.Windows.Forms.ToolStripMenuItem tsmiAccountAdd;
        private System.Windows.Forms.SplitContainer pMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labHotelName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labRoomCount;
        private System.Windows.Forms.Label labRoomCount1;
        private System.Windows.Forms.Label labRoomCount2;
        private System.Windows.Forms.Label labRoomCount3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labMemberCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.ToolStripButton tsbMemberFind;
        private System.Windows.Forms.ToolStripButton tsbRoomFind;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionary;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoomShowAll;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkOrder;
        private System.Windows.Forms.Timer tmOrderList;
        private System.Windows.Forms.ToolStripMenuItem 修改酒店基本信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
