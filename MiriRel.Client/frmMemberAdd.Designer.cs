namespace MiriRel.Client
{
    partial class frmMemberAdd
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.bgMain = new System.Windows.Forms.GroupBox();
            this.cbSource = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbSex1 = new System.Windows.Forms.RadioButton();
            this.rbSex = new System.Windows.Forms.RadioButton();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labAge = new System.Windows.Forms.Label();
            this.labSex = new System.Windows.Forms.Label();
            this.labPhone = new System.Windows.Forms.Label();
            this.labIDNumber = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.btnAddMember = new System.Windows.Forms.Button();
            this.labCVR = new System.Windows.Forms.Label();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.bgMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgMain
            // 
            this.bgMain.Controls.Add(this.label11);
            this.bgMain.Controls.Add(this.txtAddress);
            this.bgMain.Controls.Add(this.cbSource);
            this.bgMain.Controls.Add(this.label5);
            this.bgMain.Controls.Add(this.rbSex1);
            this.bgMain.Controls.Add(this.rbSex);
            this.bgMain.Controls.Add(this.txtAge);
            this.bgMain.Controls.Add(this.txtPhone);
            this.bgMain.Controls.Add(this.txtIDNumber);
            this.bgMain.Controls.Add(this.txtName);
            this.bgMain.Controls.Add(this.labAge);
            this.bgMain.Controls.Add(this.labSex);
            this.bgMain.Controls.Add(this.labPhone);
            this.bgMain.Controls.Add(this.labIDNumber);
            this.bgMain.Controls.Add(this.labName);
            this.bgMain.Location = new System.Drawing.Point(8, 8);
            this.bgMain.Margin = new System.Windows.Forms.Padding(2);
            this.bgMain.Name = "bgMain";
            this.bgMain.Padding = new System.Windows.Forms.Padding(2);
            this.bgMain.Size = new System.Drawing.Size(469, 211);
            this.bgMain.TabIndex = 0;
            this.bgMain.TabStop = false;
            this.bgMain.Text = "添加会员";
            // 
            // cbSource
            // 
            this.cbSource.FormattingEnabled = true;
            this.cbSource.Items.AddRange(new object[] {
            "",
            "示例网",
            "散客",
            "协议单位",
            "去哪儿",
            "携程",
            "美团",
            "阿里",
            "其它网络中介",
            "朋友介绍"});
            this.cbSource.Location = new System.Drawing.Point(81, 143);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new System.Drawing.Size(101, 20);
            this.cbSource.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "来源：";
            // 
            // rbSex1
            // 
            this.rbSex1.AutoSize = true;
            this.rbSex1.Location = new System.Drawing.Point(327, 71);
            this.rbSex1.Margin = new System.Windows.Forms.Padding(2);
            this.rbSex1.Name = "rbSex1";
            this.rbSex1.Size = new System.Drawing.Size(35, 16);
            this.rbSex1.TabIndex = 5;
            this.rbSex1.Text = "女";
            this.rbSex1.UseVisualStyleBackColor = true;
            // 
            // rbSex
            // 
            this.rbSex.AutoSize = true;
            this.rbSex.Checked = true;
            this.rbSex.Location = new System.Drawing.Point(289, 71);
            this.rbSex.Margin = new System.Windows.Forms.Padding(2);
            this.rbSex.Name = "rbSex";
            this.rbSex.Size = new System.Drawing.Size(35, 16);
            this.rbSex.TabIndex = 4;
            this.rbSex.TabStop = true;
            this.rbSex.Text = "男";
            this.rbSex.UseVisualStyleBackColor = true;
            // 
            // txtAge
            // 
            this.txtAge.Location = new System.Drawing.Point(289, 104);
            this.txtAge.Margin = new System.Windows.Forms.Padding(2);
            this.txtAge.MaxLength = 3;
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(39, 21);
            this.txtAge.TabIndex = 6;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(81, 108);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(2);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(111, 21);
            this.txtPhone.TabIndex = 3;
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDNumber.ForeColor = System.Drawing.Color.Red;
            this.txtIDNumber.Location = new System.Drawing.Point(81, 18);
            this.txtIDNumber.Margin = new System.Windows.Forms.Padding(2);
            this.txtIDNumber.MaxLength = 18;
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new System.Drawing.Size(279, 41);
            this.txtIDNumber.TabIndex = 1;
            this.txtIDNumber.Leave += new System.EventHandler(this.txtIDNumber_Leave);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(81, 74);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(111, 21);
            this.txtName.TabIndex = 2;
            // 
            // labAge
            // 
            this.labAge.AutoSize = true;
            this.labAge.Location = new System.Drawing.Point(246, 108);
            this.labAge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAge.Name = "labAge";
            this.labAge.Size = new System.Drawing.Size(47, 12);
            this.labAge.TabIndex = 4;
            this.labAge.Text = "年 龄：";
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new System.Drawing.Point(246, 74);
            this.labSex.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(47, 12);
            this.labSex.TabIndex = 3;
            this.labSex.Text = "性 别：";
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.Location = new System.Drawing.Point(32, 110);
            this.labPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new System.Drawing.Size(53, 12);
            this.labPhone.TabIndex = 2;
            this.labPhone.Text = "手机号：";
            // 
            // labIDNumber
            // 
            this.labIDNumber.AutoSize = true;
            this.labIDNumber.Location = new System.Drawing.Point(32, 31);
            this.labIDNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labIDNumber.Name = "labIDNumber";
            this.labIDNumber.Size = new System.Drawing.Size(53, 12);
            this.labIDNumber.TabIndex = 1;
            this.labIDNumber.Text = "身份证：";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(38, 77);
            this.labName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(47, 12);
            this.labName.TabIndex = 0;
            this.labName.Text = "姓 名：";
            // 
            // btnAddMember
            // 
            this.btnAddMember.Location = new System.Drawing.Point(414, 223);
            this.btnAddMember.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new System.Drawing.Size(63, 26);
            this.btnAddMember.TabIndex = 1;
            this.btnAddMember.Text = "确认添加";
            this.btnAddMember.UseVisualStyleBackColor = true;
            this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
            // 
            // labCVR
            // 
            this.labCVR.AutoSize = true;
            this.labCVR.Location = new System.Drawing.Point(76, 230);
            this.labCVR.Name = "labCVR";
            this.labCVR.Size = new System.Drawing.Size(65, 12);
            this.labCVR.TabIndex = 27;
            this.labCVR.Text = "CVR Status";
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(8, 223);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(61, 25);
            this.btnReadCard.TabIndex = 26;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(41, 177);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(81, 174);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(371, 21);
            this.txtAddress.TabIndex = 35;
            // 
            // frmMemberAdd
            // 
            this.AcceptButton = this.btnAddMember;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 255);
            this.Controls.Add(this.labCVR);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.btnAddMember);
            this.Controls.Add(this.bgMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMemberAdd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMemberAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmMemberAdd_Load);
            this.bgMain.ResumeLayout(false);
            this.bgMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox bgMain;
        private System.Windows.Forms.Label labPhone;
        private System.Windows.Forms.Label labIDNumber;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labAge;
        private System.Windows.Forms.Label labSex;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtIDNumber;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.RadioButton rbSex1;
        private System.Windows.Forms.RadioButton rbSex;
        private System.Windows.Forms.Button btnAddMember;
        private System.Windows.Forms.ComboBox cbSource;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labCVR;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAddress;
    }
}
