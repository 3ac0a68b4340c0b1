namespace MiriRel.Client
{
    partial class frmOrderListAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMember = new System.Windows.Forms.TabPage();
            this.dvMember = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearchMember = new System.Windows.Forms.Button();
            this.txtMemberKey = new System.Windows.Forms.TextBox();
            this.tabNormal = new System.Windows.Forms.TabPage();
            this.cbMember = new System.Windows.Forms.CheckBox();
            this.labIDNumber = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.labPhone = new System.Windows.Forms.Label();
            this.labSex = new System.Windows.Forms.Label();
            this.labAge = new System.Windows.Forms.Label();
            this.cbSource = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.rbSex1 = new System.Windows.Forms.RadioButton();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.rbSex = new System.Windows.Forms.RadioButton();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.dtLeaveTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtIntoTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabMain.SuspendLayout();
            this.tabMember.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvMember)).BeginInit();
            this.tabNormal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMember);
            this.tabMain.Controls.Add(this.tabNormal);
            this.tabMain.Location = new System.Drawing.Point(11, 10);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(647, 239);
            this.tabMain.TabIndex = 1;
            // 
            // tabMember
            // 
            this.tabMember.Controls.Add(this.dvMember);
            this.tabMember.Controls.Add(this.btnSearchMember);
            this.tabMember.Controls.Add(this.txtMemberKey);
            this.tabMember.Location = new System.Drawing.Point(4, 22);
            this.tabMember.Name = "tabMember";
            this.tabMember.Padding = new System.Windows.Forms.Padding(3);
            this.tabMember.Size = new System.Drawing.Size(639, 213);
            this.tabMember.TabIndex = 0;
            this.tabMember.Text = "会员/老客户预订";
            this.tabMember.UseVisualStyleBackColor = true;
            // 
            // dvMember
            // 
            this.dvMember.AllowUserToAddRows = false;
            this.dvMember.AllowUserToDeleteRows = false;
            this.dvMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.MemberName,
            this.Phone,
            this.IDNumber,
            this.MemberType,
            this.Point,
            this.Money});
            this.dvMember.Location = new System.Drawing.Point(8, 39);
            this.dvMember.MultiSelect = false;
            this.dvMember.Name = "dvMember";
            this.dvMember.ReadOnly = true;
            this.dvMember.RowHeadersVisible = false;
            this.dvMember.RowTemplate.Height = 23;
            this.dvMember.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvMember.Size = new System.Drawing.Size(622, 168);
            this.dvMember.TabIndex = 2;
            this.dvMember.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvMember_CellClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "id";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 40;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "name";
            this.MemberName.HeaderText = "会员名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 90;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "phone";
            this.Phone.HeaderText = "会员电话";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 90;
            // 
            // IDNumber
            // 
            this.IDNumber.DataPropertyName = "idnumber";
            this.IDNumber.HeaderText = "会员身份证";
            this.IDNumber.Name = "IDNumber";
            this.IDNumber.ReadOnly = true;
            this.IDNumber.Width = 160;
            // 
            // MemberType
            // 
            this.MemberType.DataPropertyName = "type";
            this.MemberType.HeaderText = "级别";
            this.MemberType.Name = "MemberType";
            this.MemberType.ReadOnly = true;
            // 
            // Point
            // 
            this.Point.DataPropertyName = "point";
            this.Point.HeaderText = "积分";
            this.Point.Name = "Point";
            this.Point.ReadOnly = true;
            this.Point.Width = 60;
            // 
            // Money
            // 
            this.Money.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Money.DataPropertyName = "money";
            this.Money.HeaderText = "余额";
            this.Money.Name = "Money";
            this.Money.ReadOnly = true;
            // 
            // btnSearchMember
            // 
            this.btnSearchMember.Location = new System.Drawing.Point(230, 7);
            this.btnSearchMember.Name = "btnSearchMember";
            this.btnSearchMember.Size = new System.Drawing.Size(47, 25);
            this.btnSearchMember.TabIndex = 1;
            this.btnSearchMember.Text = "查询";
            this.btnSearchMember.UseVisualStyleBackColor = true;
            this.btnSearchMember.Click += new System.EventHandler(this.btnSearchMember_Click);
            // 
            // txtMemberKey
            // 
            this.txtMemberKey.Location = new System.Drawing.Point(15, 7);
            this.txtMemberKey.Name = "txtMemberKey";
            this.txtMemberKey.Size = new System.Drawing.Size(210, 21);
            this.txtMemberKey.TabIndex = 0;
            this.txtMemberKey.Enter += new System.EventHandler(this.txtMemberKey_Enter);
            this.txtMemberKey.Leave += new System.EventHandler(this.txtMemberKey_Leave);
            // 
            // tabNormal
            // 
            this.tabNormal.Controls.Add(this.cbMember);
            this.tabNormal.Controls.Add(this.labIDNumber);
            this.tabNormal.Controls.Add(this.labName);
            this.tabNormal.Controls.Add(this.labPhone);
            this.tabNormal.Controls.Add(this.labSex);
            this.tabNormal.Controls.Add(this.labAge);
            this.tabNormal.Controls.Add(this.cbSource);
            this.tabNormal.Controls.Add(this.txtName);
            this.tabNormal.Controls.Add(this.label5);
            this.tabNormal.Controls.Add(this.txtIDNumber);
            this.tabNormal.Controls.Add(this.rbSex1);
            this.tabNormal.Controls.Add(this.txtPhone);
            this.tabNormal.Controls.Add(this.rbSex);
            this.tabNormal.Controls.Add(this.txtAge);
            this.tabNormal.Location = new System.Drawing.Point(4, 22);
            this.tabNormal.Name = "tabNormal";
            this.tabNormal.Padding = new System.Windows.Forms.Padding(3);
            this.tabNormal.Size = new System.Drawing.Size(639, 213);
            this.tabNormal.TabIndex = 1;
            this.tabNormal.Text = "普客预订";
            this.tabNormal.UseVisualStyleBackColor = true;
            // 
            // cbMember
            // 
            this.cbMember.AutoSize = true;
            this.cbMember.Location = new System.Drawing.Point(69, 175);
            this.cbMember.Name = "cbMember";
            this.cbMember.Size = new System.Drawing.Size(108, 16);
            this.cbMember.TabIndex = 37;
            this.cbMember.Text = "同时注册为会员";
            this.cbMember.UseVisualStyleBackColor = true;
            // 
            // labIDNumber
            // 
            this.labIDNumber.AutoSize = true;
            this.labIDNumber.Location = new System.Drawing.Point(18, 28);
            this.labIDNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labIDNumber.Name = "labIDNumber";
            this.labIDNumber.Size = new System.Drawing.Size(53, 12);
            this.labIDNumber.TabIndex = 1;
            this.labIDNumber.Text = "身份证：";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(24, 70);
            this.labName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(47, 12);
            this.labName.TabIndex = 0;
            this.labName.Text = "姓 名：";
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.Location = new System.Drawing.Point(18, 103);
            this.labPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new System.Drawing.Size(53, 12);
            this.labPhone.TabIndex = 2;
            this.labPhone.Text = "手机号：";
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new System.Drawing.Point(226, 74);
            this.labSex.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(47, 12);
            this.labSex.TabIndex = 3;
            this.labSex.Text = "性 别：";
            // 
            // labAge
            // 
            this.labAge.AutoSize = true;
            this.labAge.Location = new System.Drawing.Point(226, 108);
            this.labAge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAge.Name = "labAge";
            this.labAge.Size = new System.Drawing.Size(47, 12);
            this.labAge.TabIndex = 4;
            this.labAge.Text = "年 龄：";
            // 
            // cbSource
            // 
            this.cbSource.FormattingEnabled = true;
            this.cbSource.Items.AddRange(new object[] {
            "",
            "散客",
            "协议单位",
            "去哪儿",
            "携程",
            "美团",
            "阿里",
            "其它网络中介",
            "朋友介绍"});
            this.cbSource.Location = new System.Drawing.Point(70, 139);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new System.Drawing.Size(101, 20);
            this.cbSource.TabIndex = 32;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(72, 67);
            this.txtName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(111, 21);
            this.txtName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "来源：";
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDNumber.ForeColor = System.Drawing.Color.Red;
            this.txtIDNumber.Location = new System.Drawing.Point(72, 15);
            this.txtIDNumber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtIDNumber.MaxLength = 18;
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new System.Drawing.Size(279, 41);
            this.txtIDNumber.TabIndex = 1;
            this.txtIDNumber.Leave += new System.EventHandler(this.txtIDNumber_Leave);
            // 
            // rbSex1
            // 
            this.rbSex1.AutoSize = true;
            this.rbSex1.Location = new System.Drawing.Point(313, 71);
            this.rbSex1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbSex1.Name = "rbSex1";
            this.rbSex1.Size = new System.Drawing.Size(35, 16);
            this.rbSex1.TabIndex = 5;
            this.rbSex1.Text = "女";
            this.rbSex1.UseVisualStyleBackColor = true;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(72, 101);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(111, 21);
            this.txtPhone.TabIndex = 3;
            // 
            // rbSex
            // 
            this.rbSex.AutoSize = true;
            this.rbSex.Checked = true;
            this.rbSex.Location = new System.Drawing.Point(275, 71);
            this.rbSex.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbSex.Name = "rbSex";
            this.rbSex.Size = new System.Drawing.Size(35, 16);
            this.rbSex.TabIndex = 4;
            this.rbSex.TabStop = true;
            this.rbSex.Text = "男";
            this.rbSex.UseVisualStyleBackColor = true;
            // 
            // txtAge
            // 
            this.txtAge.Location = new System.Drawing.Point(275, 104);
            this.txtAge.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtAge.MaxLength = 3;
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(39, 21);
            this.txtAge.TabIndex = 6;
            // 
            // dtLeaveTime
            // 
            this.dtLeaveTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtLeaveTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLeaveTime.Location = new System.Drawing.Point(414, 20);
            this.dtLeaveTime.Name = "dtLeaveTime";
            this.dtLeaveTime.Size = new System.Drawing.Size(184, 21);
            this.dtLeaveTime.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(348, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "离店时间：";
            // 
            // dtIntoTime
            // 
            this.dtIntoTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtIntoTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtIntoTime.Location = new System.Drawing.Point(96, 20);
            this.dtIntoTime.Name = "dtIntoTime";
            this.dtIntoTime.Size = new System.Drawing.Size(184, 21);
            this.dtIntoTime.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "进店时间：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(583, 311);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "预订此房间";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtLeaveTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtIntoTime);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(11, 251);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(647, 49);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // frmOrderListAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 348);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmOrderListAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOrderListAdd";
            this.Activated += new System.EventHandler(this.frmOrderListAdd_Activated);
            this.tabMain.ResumeLayout(false);
            this.tabMember.ResumeLayout(false);
            this.tabMember.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvMember)).EndInit();
            this.tabNormal.ResumeLayout(false);
            this.tabNormal.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMember;
        private System.Windows.Forms.DataGridView dvMember;
        private System.Windows.Forms.Button btnSearchMember;
        private System.Windows.Forms.TextBox txtMemberKey;
        private System.Windows.Forms.ComboBox cbSource;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbSex1;
        private System.Windows.Forms.RadioButton rbSex;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtIDNumber;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labAge;
        private System.Windows.Forms.Label labSex;
        private System.Windows.Forms.Label labPhone;
        private System.Windows.Forms.Label labIDNumber;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabNormal;
        private System.Windows.Forms.DateTimePicker dtLeaveTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtIntoTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbMember;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn Money;
    }
}
