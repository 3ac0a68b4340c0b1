namespace MiriRel.Client
{
    partial class frmAccountAdd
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
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtHotelName = new System.Windows.Forms.TextBox();
            this.dvHotel = new System.Windows.Forms.DataGridView();
            this.txtPassword1 = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cbAccountType = new System.Windows.Forms.ComboBox();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.labAccountType = new System.Windows.Forms.Label();
            this.labPassword1 = new System.Windows.Forms.Label();
            this.labHotelID = new System.Windows.Forms.Label();
            this.labPassword = new System.Windows.Forms.Label();
            this.labAccount = new System.Windows.Forms.Label();
            this.btnAccountAdd = new System.Windows.Forms.Button();
            this.HotelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HotelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HotelContract = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HotelPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvHotel)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnSearch);
            this.gbMain.Controls.Add(this.txtHotelName);
            this.gbMain.Controls.Add(this.dvHotel);
            this.gbMain.Controls.Add(this.txtPassword1);
            this.gbMain.Controls.Add(this.txtPassword);
            this.gbMain.Controls.Add(this.cbAccountType);
            this.gbMain.Controls.Add(this.txtAccount);
            this.gbMain.Controls.Add(this.labAccountType);
            this.gbMain.Controls.Add(this.labPassword1);
            this.gbMain.Controls.Add(this.labHotelID);
            this.gbMain.Controls.Add(this.labPassword);
            this.gbMain.Controls.Add(this.labAccount);
            this.gbMain.Location = new System.Drawing.Point(8, 8);
            this.gbMain.Margin = new System.Windows.Forms.Padding(2);
            this.gbMain.Name = "gbMain";
            this.gbMain.Padding = new System.Windows.Forms.Padding(2);
            this.gbMain.Size = new System.Drawing.Size(623, 424);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "添加帐号";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(282, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "搜索酒店";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtHotelName
            // 
            this.txtHotelName.Location = new System.Drawing.Point(88, 27);
            this.txtHotelName.MaxLength = 50;
            this.txtHotelName.Name = "txtHotelName";
            this.txtHotelName.Size = new System.Drawing.Size(188, 21);
            this.txtHotelName.TabIndex = 11;
            this.txtHotelName.Enter += new System.EventHandler(this.txtHotelName_Enter);
            this.txtHotelName.Leave += new System.EventHandler(this.txtHotelName_Leave);
            // 
            // dvHotel
            // 
            this.dvHotel.AllowUserToAddRows = false;
            this.dvHotel.AllowUserToDeleteRows = false;
            this.dvHotel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvHotel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HotelID,
            this.HotelName,
            this.HotelContract,
            this.HotelPhone});
            this.dvHotel.Location = new System.Drawing.Point(36, 61);
            this.dvHotel.MultiSelect = false;
            this.dvHotel.Name = "dvHotel";
            this.dvHotel.ReadOnly = true;
            this.dvHotel.RowHeadersVisible = false;
            this.dvHotel.RowTemplate.Height = 23;
            this.dvHotel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvHotel.Size = new System.Drawing.Size(572, 203);
            this.dvHotel.TabIndex = 10;
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new System.Drawing.Point(88, 373);
            this.txtPassword1.Margin = new System.Windows.Forms.Padding(2);
            this.txtPassword1.MaxLength = 20;
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.PasswordChar = '#';
            this.txtPassword1.Size = new System.Drawing.Size(188, 21);
            this.txtPassword1.TabIndex = 9;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(88, 343);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '#';
            this.txtPassword.Size = new System.Drawing.Size(188, 21);
            this.txtPassword.TabIndex = 8;
            // 
            // cbAccountType
            // 
            this.cbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountType.FormattingEnabled = true;
            this.cbAccountType.Items.AddRange(new object[] {
            "酒店前台",
            "酒店管理员",
            "系统管理员"});
            this.cbAccountType.Location = new System.Drawing.Point(88, 309);
            this.cbAccountType.Margin = new System.Windows.Forms.Padding(2);
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.Size = new System.Drawing.Size(188, 20);
            this.cbAccountType.TabIndex = 6;
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(88, 279);
            this.txtAccount.Margin = new System.Windows.Forms.Padding(2);
            this.txtAccount.MaxLength = 20;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(188, 21);
            this.txtAccount.TabIndex = 5;
            // 
            // labAccountType
            // 
            this.labAccountType.AutoSize = true;
            this.labAccountType.Location = new System.Drawing.Point(35, 312);
            this.labAccountType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAccountType.Name = "labAccountType";
            this.labAccountType.Size = new System.Drawing.Size(47, 12);
            this.labAccountType.TabIndex = 4;
            this.labAccountType.Text = "类 型：";
            // 
            // labPassword1
            // 
            this.labPassword1.AutoSize = true;
            this.labPassword1.Location = new System.Drawing.Point(17, 379);
            this.labPassword1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPassword1.Name = "labPassword1";
            this.labPassword1.Size = new System.Drawing.Size(65, 12);
            this.labPassword1.TabIndex = 3;
            this.labPassword1.Text = "重复密码：";
            // 
            // labHotelID
            // 
            this.labHotelID.AutoSize = true;
            this.labHotelID.Location = new System.Drawing.Point(35, 30);
            this.labHotelID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labHotelID.Name = "labHotelID";
            this.labHotelID.Size = new System.Drawing.Size(47, 12);
            this.labHotelID.TabIndex = 2;
            this.labHotelID.Text = "酒 店：";
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(35, 349);
            this.labPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(47, 12);
            this.labPassword.TabIndex = 1;
            this.labPassword.Text = "密 码：";
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new System.Drawing.Point(35, 282);
            this.labAccount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new System.Drawing.Size(47, 12);
            this.labAccount.TabIndex = 0;
            this.labAccount.Text = "帐 号：";
            // 
            // btnAccountAdd
            // 
            this.btnAccountAdd.Location = new System.Drawing.Point(569, 437);
            this.btnAccountAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAccountAdd.Name = "btnAccountAdd";
            this.btnAccountAdd.Size = new System.Drawing.Size(63, 24);
            this.btnAccountAdd.TabIndex = 1;
            this.btnAccountAdd.Text = "添加帐号";
            this.btnAccountAdd.UseVisualStyleBackColor = true;
            this.btnAccountAdd.Click += new System.EventHandler(this.btnAccountAdd_Click);
            // 
            // HotelID
            // 
            this.HotelID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HotelID.DataPropertyName = "id";
            this.HotelID.HeaderText = "ID";
            this.HotelID.Name = "HotelID";
            this.HotelID.ReadOnly = true;
            this.HotelID.Width = 50;
            // 
            // HotelName
            // 
            this.HotelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HotelName.DataPropertyName = "name";
            this.HotelName.HeaderText = "酒店名称";
            this.HotelName.Name = "HotelName";
            this.HotelName.ReadOnly = true;
            this.HotelName.Width = 120;
            // 
            // HotelContract
            // 
            this.HotelContract.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HotelContract.DataPropertyName = "contract";
            this.HotelContract.HeaderText = "酒店联系人";
            this.HotelContract.Name = "HotelContract";
            this.HotelContract.ReadOnly = true;
            this.HotelContract.Width = 120;
            // 
            // HotelPhone
            // 
            this.HotelPhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HotelPhone.DataPropertyName = "tel";
            this.HotelPhone.HeaderText = "酒店联系电话";
            this.HotelPhone.Name = "HotelPhone";
            this.HotelPhone.ReadOnly = true;
            // 
            // frmAccountAdd
            // 
            this.AcceptButton = this.btnAccountAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 471);
            this.Controls.Add(this.btnAccountAdd);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmAccountAdd";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvHotel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.Button btnAccountAdd;
        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.Label labHotelID;
        private System.Windows.Forms.Label labPassword1;
        private System.Windows.Forms.Label labAccountType;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.ComboBox cbAccountType;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtPassword1;
        private System.Windows.Forms.DataGridView dvHotel;
        private System.Windows.Forms.TextBox txtHotelName;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotelID;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotelContract;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotelPhone;
    }
}
