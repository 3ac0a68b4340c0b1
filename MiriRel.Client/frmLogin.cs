using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;
using MiriRel.DBHelper;

namespace MiriRel.Client
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class frmLogin : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labAccount;
        private Label labPassword;
        private TextBox txtAccount;
        private TextBox txtPassword;
        private Button btnLogin;

        AccountBLL accountBLL;

        public frmLogin()
        {
            InitializeComponent();
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "用户登录 - " + Config.SoftName + Config.SoftVersion;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string account = this.txtAccount.Text.Trim();
            // The password is trimmed too, so leading and trailing spaces never count toward it.
            string password = this.txtPassword.Text.Trim();

            if (account == "")
            {
                MessageBox.Show("登陆帐号不能为空！");
                return;
            }
            if (password == "")
            {
                MessageBox.Show("密码不能为空！");
                return;
            }
            if (accountBLL == null)
            {
                accountBLL = new AccountBLL();
            }
            // Only the MD5 hash of the password goes to the lookup. Null means no account matched
            // both.
            AccountModel model = accountBLL.GetModel(account, DESEncrypt.MD5(password));
            if (model == null)
            {
                MessageBox.Show("帐号或密码错误！");
                return;
            }
            // Only this exact Lock value blocks login; any other value lets the user in.
            if (model.Lock == "锁定")
            {
                MessageBox.Show("此帐号已被锁定，不能登陆！");
                return;
            }
            this.Hide();
            // ToList takes a snapshot, since disposing a form removes it from OpenForms during the
            // loop.
            foreach (frmMain form in Application.OpenForms.OfType<frmMain>().ToList())
            {
                form.Dispose();     //注销后隐藏的主窗口
            }
            new frmMain(model).Show();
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
            this.labPassword = new Label();
            this.txtAccount = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.txtPassword);
            this.gbMain.Controls.Add(this.txtAccount);
            this.gbMain.Controls.Add(this.labPassword);
            this.gbMain.Controls.Add(this.labAccount);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(300, 100);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "用户登录";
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
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new Point(35, 63);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new Size(47, 12);
            this.labPassword.TabIndex = 2;
            this.labPassword.Text = "密 码：";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new Point(88, 27);
            this.txtAccount.MaxLength = 20;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(170, 21);
            this.txtAccount.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(88, 60);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '#';
            this.txtPassword.Size = new Size(170, 21);
            this.txtPassword.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(236, 121);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(75, 25);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登 陆";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(323, 157);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmLogin";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
