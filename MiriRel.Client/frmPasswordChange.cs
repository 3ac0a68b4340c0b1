/*
 * Lets a signed-in account change its password. The form shows the account name. The save handler
 * checks the old password against the stored value and validates the new one. It then rejects a
 * new password that a different record with the same account name already matches, and updates the
 * account through AccountBLL. The model passed to the constructor is changed in place and reset if
 * the update throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;
using MiriRel.DBHelper;

namespace MiriRel.Client
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public class frmPasswordChange : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labAccount;
        private Label labAccountName;
        private Label labOldPassword;
        private Label labPassword;
        private Label labPassword1;
        private TextBox txtOldPassword;
        private TextBox txtPassword;
        private TextBox txtPassword1;
        private Button btnSave;

        /// <summary>
        /// Account being edited; its Password field is compared against, and overwritten by,
        /// DESEncrypt.MD5 output.
        /// </summary>
        AccountModel currentAccountModel;
        /// <summary>
        /// Created on the first save attempt and reused by later ones.
        /// </summary>
        AccountBLL accountBLL;

        public frmPasswordChange(AccountModel am)
        {
            InitializeComponent();
            currentAccountModel = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "修改密码 - " + Config.SoftName + Config.SoftVersion;
            this.labAccountName.Text = currentAccountModel.Account;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // All three inputs are trimmed, so a new password made only of spaces becomes empty
            // and is refused below.
            string oldPassword = this.txtOldPassword.Text.Trim();
            string password = this.txtPassword.Text.Trim();
            string password1 = this.txtPassword1.Text.Trim();

            if (DESEncrypt.MD5(oldPassword) != currentAccountModel.Password)
            {
                MessageBox.Show("原密码错误！");
                return;
            }
            if (password == "")
            {
                MessageBox.Show("新密码不能为空！");
                return;
            }
            if (password1 != password)
            {
                MessageBox.Show("两次输入的密码不一致！");
                return;
            }
            if (accountBLL == null)
            {
                accountBLL = new AccountBLL();
            }
            //登陆只按帐号和密码查找：别的酒店的同名帐号已用此密码时不能使用
            AccountModel other = accountBLL.GetModel(currentAccountModel.Account, DESEncrypt.MD5(password));
            // A match with the same ID is this account itself, as when the new password equals the
            // old one, and it is let through.
            if (other != null && other.ID != currentAccountModel.ID)
            {
                MessageBox.Show("此密码已被使用，请使用其它密码！");
                return;
            }
            currentAccountModel.Password = DESEncrypt.MD5(password);
            try
            {
                accountBLL.Update(currentAccountModel);
                MessageBox.Show("密码修改成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                // The old-password check above passed, so this hash equals the value Password held
                // before, and the model is left as it was.
                currentAccountModel.Password = DESEncrypt.MD5(oldPassword);
                MessageBox.Show("密码修改失败！" + ex.Message);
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

        private void InitializeComponent()
        {
            this.gbMain = new GroupBox();
            this.labAccount = new Label();
            this.labAccountName = new Label();
            this.labOldPassword = new Label();
            this.labPassword = new Label();
            this.labPassword1 = new Label();
            this.txtOldPassword = new TextBox();
            this.txtPassword = new TextBox();
            this.txtPassword1 = new TextBox();
            this.btnSave = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.txtPassword1);
            this.gbMain.Controls.Add(this.txtPassword);
            this.gbMain.Controls.Add(this.txtOldPassword);
            this.gbMain.Controls.Add(this.labPassword1);
            this.gbMain.Controls.Add(this.labPassword);
            this.gbMain.Controls.Add(this.labOldPassword);
            this.gbMain.Controls.Add(this.labAccountName);
            this.gbMain.Controls.Add(this.labAccount);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(320, 165);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "修改密码";
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new Point(35, 30);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new Size(47, 12);
            this.labAccount.TabIndex = 0;
            this.labAccount.Text = "帐 号：";
            // 
            // labAccountName
            // 
            this.labAccountName.AutoSize = true;
            this.labAccountName.Location = new Point(90, 30);
            this.labAccountName.Name = "labAccountName";
            this.labAccountName.Size = new Size(29, 12);
            this.labAccountName.TabIndex = 1;
            this.labAccountName.Text = "帐号";
            // 
            // labOldPassword
            // 
            this.labOldPassword.AutoSize = true;
            this.labOldPassword.Location = new Point(29, 63);
            this.labOldPassword.Name = "labOldPassword";
            this.labOldPassword.Size = new Size(53, 12);
            this.labOldPassword.TabIndex = 2;
            this.labOldPassword.Text = "原密码：";
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new Point(29, 96);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new Size(53, 12);
            this.labPassword.TabIndex = 4;
            this.labPassword.Text = "新密码：";
            // 
            // labPassword1
            // 
            this.labPassword1.AutoSize = true;
            this.labPassword1.Location = new Point(17, 129);
            this.labPassword1.Name = "labPassword1";
            this.labPassword1.Size = new Size(65, 12);
            this.labPassword1.TabIndex = 6;
            this.labPassword1.Text = "重复密码：";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new Point(88, 60);
            this.txtOldPassword.MaxLength = 20;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '#';
            this.txtOldPassword.Size = new Size(188, 21);
            this.txtOldPassword.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(88, 93);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '#';
            this.txtPassword.Size = new Size(188, 21);
            this.txtPassword.TabIndex = 5;
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new Point(88, 126);
            this.txtPassword1.MaxLength = 20;
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.PasswordChar = '#';
            this.txtPassword1.Size = new Size(188, 21);
            this.txtPassword1.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(256, 186);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "修改密码";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmPasswordChange
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 222);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmPasswordChange";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmPasswordChange";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
