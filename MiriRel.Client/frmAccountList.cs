/*
 * Account management dialog for the current hotel that lists the hotel's accounts in a read-only
 * grid and lets the user lock, unlock or delete the selected one through AccountBLL. getSelected
 * rebuilds an AccountModel from the selected row and refuses the logged-in account. Every action
 * then reloads the grid so it shows the stored state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 帐号管理
    /// </summary>
    public class frmAccountList : Form
    {
        private IContainer components = null;
        private DataGridView dvAccount;
        private DataGridViewTextBoxColumn AccountID;
        private DataGridViewTextBoxColumn AccountName;
        private DataGridViewTextBoxColumn AccountType;
        private DataGridViewTextBoxColumn AccountLock;
        private Button btnLock;
        private Button btnUnlock;
        private Button btnDelete;

        /// <summary>
        /// Passed in by the constructor; currentHotel.Id scopes the list and currentAccount.ID
        /// blocks actions on the logged-in account.
        /// </summary>
        HotelModel currentHotel;
        AccountModel currentAccount;
        /// <summary>
        /// Created lazily in bindData, which the constructor reaches through loadInfo, so it is set
        /// before any button handler runs.
        /// </summary>
        AccountBLL accountBLL;

        public frmAccountList(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "帐号管理 - " + Config.SoftName + Config.SoftVersion;
            bindData();
        }

        /// <summary>
        /// 当前酒店的帐号
        /// </summary>
        private void bindData()
        {
            if (accountBLL == null)
            {
                accountBLL = new AccountBLL();
            }
            try
            {
                // Without this the grid would add a column for every table column, password
                // included; the four designer columns bind by DataPropertyName instead.
                dvAccount.AutoGenerateColumns = false;
                dvAccount.DataSource = accountBLL.GetList(currentHotel.Id).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取帐号信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 选中的帐号（不能是当前登录的帐号）
        /// </summary>
        private AccountModel getSelected()
        {
            if (dvAccount.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选中要操作的帐号！");
                return null;
            }
            // MultiSelect is off, so at most one row is selected and index 0 is that row.
            DataRowView row = dvAccount.SelectedRows[0].DataBoundItem as DataRowView;
            AccountModel am = new AccountModel();
            am.ID = Convert.ToInt32(row["id"]);
            am.Hid = Convert.ToInt32(row["hid"]);
            am.Account = row["account"].ToString();
            am.Password = row["password"].ToString();
            am.Type = row["type"].ToString();
            am.Lock = row["lock"].ToString();
            // Compared after the model is built, so the logged-in account can never be locked,
            // unlocked or deleted from this form.
            if (am.ID == currentAccount.ID)
            {
                MessageBox.Show("不能操作当前登录的帐号！");
                return null;
            }
            return am;
        }

        /// <summary>
        /// 设置帐号的锁定状态
        /// </summary>
        private void setLock(string lockMark)
        {
            AccountModel am = getSelected();
            if (am == null)
            {
                return;
            }
            // The same text goes into the Lock field and into the message, so 锁定 or 解锁 is what
            // gets stored.
            am.Lock = lockMark;
            try
            {
                accountBLL.Update(am);
                MessageBox.Show("帐号已" + lockMark + "！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("帐号" + lockMark + "失败！" + ex.Message);
            }
            // Runs after success or failure so the grid matches the stored data.
            bindData();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            setLock("锁定");
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            setLock("解锁");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            AccountModel am = getSelected();
            if (am == null)
            {
                return;
            }
            DialogResult dr = MessageBox.Show("确定要删除帐号" + am.Account + "？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only an explicit No cancels, since the box offers just Yes and No.
            if (dr == DialogResult.No)
            {
                return;
            }
            try
            {
                accountBLL.Delete(am.ID);
                MessageBox.Show("删除帐号成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除帐号失败！" + ex.Message);
            }
            bindData();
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
        /// Designer layout: a read-only, full-row, single-select grid above three buttons wired to
        /// the click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dvAccount = new DataGridView();
            this.AccountID = new DataGridViewTextBoxColumn();
            this.AccountName = new DataGridViewTextBoxColumn();
            this.AccountType = new DataGridViewTextBoxColumn();
            this.AccountLock = new DataGridViewTextBoxColumn();
            this.btnLock = new Button();
            this.btnUnlock = new Button();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.dvAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // dvAccount
            // 
            this.dvAccount.AllowUserToAddRows = false;
            this.dvAccount.AllowUserToDeleteRows = false;
            this.dvAccount.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvAccount.Columns.AddRange(new DataGridViewColumn[] {
            this.AccountID,
            this.AccountName,
            this.AccountType,
            this.AccountLock});
            this.dvAccount.Location = new Point(12, 12);
            this.dvAccount.MultiSelect = false;
            this.dvAccount.Name = "dvAccount";
            this.dvAccount.ReadOnly = true;
            this.dvAccount.RowHeadersVisible = false;
            this.dvAccount.RowTemplate.Height = 23;
            this.dvAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvAccount.Size = new Size(420, 260);
            this.dvAccount.TabIndex = 0;
            // 
            // AccountID
            // 
            this.AccountID.DataPropertyName = "id";
            this.AccountID.HeaderText = "ID";
            this.AccountID.Name = "AccountID";
            this.AccountID.ReadOnly = true;
            this.AccountID.Width = 50;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "account";
            this.AccountName.HeaderText = "帐号";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.Width = 150;
            // 
            // AccountType
            // 
            this.AccountType.DataPropertyName = "type";
            this.AccountType.HeaderText = "类型";
            this.AccountType.Name = "AccountType";
            this.AccountType.ReadOnly = true;
            this.AccountType.Width = 120;
            // 
            // AccountLock
            // 
            this.AccountLock.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.AccountLock.DataPropertyName = "lock";
            this.AccountLock.HeaderText = "状态";
            this.AccountLock.Name = "AccountLock";
            this.AccountLock.ReadOnly = true;
            // 
            // btnLock
            // 
            this.btnLock.Location = new Point(195, 282);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new Size(75, 25);
            this.btnLock.TabIndex = 1;
            this.btnLock.Text = "锁定";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new EventHandler(this.btnLock_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new Point(276, 282);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new Size(75, 25);
            this.btnUnlock.TabIndex = 2;
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(357, 282);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // frmAccountList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 319);
            this.Controls.Add(this.dvAccount);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmAccountList";
            ((ISupportInitialize)(this.dvAccount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
