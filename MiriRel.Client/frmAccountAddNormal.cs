/*
 * A WinForms dialog that adds a login account to the hotel passed into its constructor. The
 * constructor builds the controls and shows the hotel name. Clicking save, or pressing Enter
 * through AcceptButton, checks the inputs in order and stops at the first failure with a message.
 * It then rejects an account name already in this hotel, and any account matching the name and
 * hashed password. Only then does it add the record and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;
using MiriRel.DBHelper;
namespace MiriRel.Client
{
    public class frmAccountAddNormal : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private TextBox txtPassword1;
        private TextBox txtPassword;
        private ComboBox cbAccountType;
        private TextBox txtAccount;
        private Label labAccountType;
        private Label labPassword1;
        private Label labHotelID;
        private Label labPassword;
        private Label labAccount;
        private Label labHotelName;
        private Button btnSave;

        HotelModel currentHotelModel;
        AccountModel currentAccountModel;
        AccountBLL accountBLL;
        /// <summary>
        /// hm must not be null: loadInfo reads its Name and the save handler reads its Id.
        /// </summary>
        public frmAccountAddNormal(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentAccountModel = am;
            currentHotelModel = hm;
            loadInfo();
        }
        private void loadInfo()
        {
            this.Text = "添加帐号 - " + Config.SoftName + Config.SoftVersion;
            this.labHotelName.Text = currentHotelModel.Name;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty, and surrounding spaces never
            // reach the hash.
            string account = this.txtAccount.Text.Trim();
            string password = this.txtPassword.Text.Trim();
            string password1 = this.txtPassword1.Text.Trim();
            // With DropDownList style the text stays empty until an item is picked, so the type
            // check catches no selection.
            string type = this.cbAccountType.Text;
            string lockMark = "解锁" ;



            if (account == "")
            {
                MessageBox.Show("登陆帐号不能为空！");
                return;
            }
            if (type == "")
            {
                MessageBox.Show("请选择管理员类型！");
                return;
            }
            if (password == "")
            {
                MessageBox.Show("密码不能为空！");
                return;
            }
            if (password1 == "")
            {
                MessageBox.Show("重新密码不能为空！");
                return;
            }
            if (password1 != password)
            {
                MessageBox.Show("两次输入的密码不一致！");
                return;
            }
            // The BLL is created on the first save and reused on later clicks in the same dialog.
            if(accountBLL == null)
            {
                accountBLL = new AccountBLL();
            }
            // This check is limited to the current hotel's Id, while the lookup below is not.
            if ( accountBLL.Exists(currentHotelModel.Id,account))
            {
                MessageBox.Show("此帐号已存在！");
                return;
            }
            AccountModel hotelAccount = new AccountModel();
            hotelAccount.Hid = this.currentHotelModel.Id;
            hotelAccount.Account = account;
            // The stored password and the lookup below both use this same MD5 value.
            hotelAccount.Password = DESEncrypt.MD5(password);
            hotelAccount.Type = type;
            hotelAccount.Lock = lockMark;
            //检查帐号是否已被使用（登陆只按帐号和密码查找）
            if (accountBLL.GetModel(hotelAccount.Account, hotelAccount.Password) != null)
            {
                MessageBox.Show("此帐号已被使用，请使用其它帐号！");
                return;
            }
            try
            {
                // The dialog closes only if Add returns. If Add throws, the message shows and the
                // exception is rethrown out of the click handler.
                accountBLL.Add(hotelAccount);
                MessageBox.Show("帐号添加成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("帐号添加失败！" + ex.Message);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three text boxes take at most 20 characters each, and the type list offers two fixed
        /// entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMain = new GroupBox();
            this.labHotelName = new Label();
            this.txtPassword1 = new TextBox();
            this.txtPassword = new TextBox();
            this.cbAccountType = new ComboBox();
            this.txtAccount = new TextBox();
            this.labAccountType = new Label();
            this.labPassword1 = new Label();
            this.labHotelID = new Label();
            this.labPassword = new Label();
            this.labAccount = new Label();
            this.btnSave = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.labHotelName);
            this.gbMain.Controls.Add(this.txtPassword1);
            this.gbMain.Controls.Add(this.txtPassword);
            this.gbMain.Controls.Add(this.cbAccountType);
            this.gbMain.Controls.Add(this.txtAccount);
            this.gbMain.Controls.Add(this.labAccountType);
            this.gbMain.Controls.Add(this.labPassword1);
            this.gbMain.Controls.Add(this.labHotelID);
            this.gbMain.Controls.Add(this.labPassword);
            this.gbMain.Controls.Add(this.labAccount);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Margin = new Padding(2);
            this.gbMain.Name = "gbMain";
            this.gbMain.Padding = new Padding(2);
            this.gbMain.Size = new Size(427, 201);
            this.gbMain.TabIndex = 1;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "添加帐号";
            // 
            // labHotelName
            // 
            this.labHotelName.AutoSize = true;
            this.labHotelName.Location = new Point(90, 30);
            this.labHotelName.Name = "labHotelName";
            this.labHotelName.Size = new Size(53, 12);
            this.labHotelName.TabIndex = 10;
            this.labHotelName.Text = "酒店名称";
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new Point(88, 152);
            this.txtPassword1.Margin = new Padding(2);
            this.txtPassword1.MaxLength = 20;
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.PasswordChar = '#';
            this.txtPassword1.Size = new Size(188, 21);
            this.txtPassword1.TabIndex = 9;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(88, 122);
            this.txtPassword.Margin = new Padding(2);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '#';
            this.txtPassword.Size = new Size(188, 21);
            this.txtPassword.TabIndex = 8;
            // 
            // cbAccountType
            // 
            this.cbAccountType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAccountType.FormattingEnabled = true;
            this.cbAccountType.Items.AddRange(new object[] {
            "酒店前台",
            "酒店管理员"});
            this.cbAccountType.Location = new Point(88, 88);
            this.cbAccountType.Margin = new Padding(2);
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.Size = new Size(188, 20);
            this.cbAccountType.TabIndex = 6;
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new Point(88, 58);
            this.txtAccount.Margin = new Padding(2);
            this.txtAccount.MaxLength = 20;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(188, 21);
            this.txtAccount.TabIndex = 5;
            // 
            // labAccountType
            // 
            this.labAccountType.AutoSize = true;
            this.labAccountType.Location = new Point(35, 91);
            this.labAccountType.Margin = new Padding(2, 0, 2, 0);
            this.labAccountType.Name = "labAccountType";
            this.labAccountType.Size = new Size(47, 12);
            this.labAccountType.TabIndex = 4;
            this.labAccountType.Text = "类 型：";
            // 
            // labPassword1
            // 
            this.labPassword1.AutoSize = true;
            this.labPassword1.Location = new Point(17, 158);
            this.labPassword1.Margin = new Padding(2, 0, 2, 0);
            this.labPassword1.Name = "labPassword1";
            this.labPassword1.Size = new Size(65, 12);
            this.labPassword1.TabIndex = 3;
            this.labPassword1.Text = "重复密码：";
            // 
            // labHotelID
            // 
            this.labHotelID.AutoSize = true;
            this.labHotelID.Location = new Point(35, 30);
            this.labHotelID.Margin = new Padding(2, 0, 2, 0);
            this.labHotelID.Name = "labHotelID";
            this.labHotelID.Size = new Size(47, 12);
            this.labHotelID.TabIndex = 2;
            this.labHotelID.Text = "酒 店：";
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new Point(35, 128);
            this.labPassword.Margin = new Padding(2, 0, 2, 0);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new Size(47, 12);
            this.labPassword.TabIndex = 1;
            this.labPassword.Text = "密 码：";
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new Point(35, 61);
            this.labAccount.Margin = new Padding(2, 0, 2, 0);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new Size(47, 12);
            this.labAccount.TabIndex = 0;
            this.labAccount.Text = "帐 号：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(361, 222);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "添加帐号";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmAccountAddNormal
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 258);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmAccountAddNormal";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmAccountAddNormal";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
