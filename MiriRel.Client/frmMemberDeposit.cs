/*
 * Finds one member of the current hotel by a mobile number or another key, shows that member's
 * name, balance and points, and opens the recharge dialog for them. currentMember is the state the
 * two buttons share: the find handler sets it, and the recharge handler requires it and replaces
 * it with a fresh copy afterwards. memberBLL is created on the first search. The recharge handler
 * returns while currentMember is null, so it never uses memberBLL before it exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Common;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 会员冲值
    /// </summary>
    public class frmMemberDeposit : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labKey;
        private TextBox txtKey;
        private Button btnFind;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labName;
        private Label labMoney;
        private Label labPoint;
        private Button btnMoneyAdd;

        private HotelModel currentHotel;
        private AccountModel currentAccount;
        private MemberBLL memberBLL;
        /// <summary>
        /// Null until a search finds someone. A search that finds nobody sets it back to null, and
        /// recharging is then refused again.
        /// </summary>
        private MemberModel currentMember;

        public frmMemberDeposit(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        /// <summary>
        /// 载入信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = "会员冲值 - " + Config.SoftName + Config.SoftVersion;
        }

        /// <summary>
        /// 按手机号或身份证号查询会员
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            try
            {
                // A key that matches the mobile rule is looked up by phone. Every other key goes
                // to GetModel with the hotel Id.
                if (RegRule.IsMobile(key))
                {
                    currentMember = memberBLL.GetModelByPhone(currentHotel.Id, key);
                }
                else
                {
                    currentMember = memberBLL.GetModel(currentHotel.Id, key);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
                // Returning here leaves currentMember and the labels as they were before this
                // search.
                return;
            }
            // The labels are cleared before the not-found message appears.
            showMember();
            if (currentMember == null)
            {
                MessageBox.Show("没有找到此会员！");
            }
        }

        /// <summary>
        /// 给查到的会员充值，关闭充值窗口后显示新的余额
        /// </summary>
        private void btnMoneyAdd_Click(object sender, EventArgs e)
        {
            if (currentMember == null)
            {
                MessageBox.Show("请先查询要充值的会员！");
                return;
            }
            frmMemberMoneyAdd form = new frmMemberMoneyAdd(currentAccount, currentMember);
            form.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            form.Dispose();
            try
            {
                // Reloads the member by ID so the labels show the balance and points after
                // whatever the dialog saved. If the reload fails, the old copy is kept and shown.
                currentMember = memberBLL.GetModel(currentMember.ID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
            }
            showMember();
        }

        /// <summary>
        /// 显示会员姓名、余额和积分
        /// </summary>
        private void showMember()
        {
            bool found = currentMember != null;
            labName.Text = found ? currentMember.Name : "";
            labMoney.Text = found ? currentMember.Money.ToString() : "";
            labPoint.Text = found ? currentMember.Point.ToString() : "";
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
            this.labKey = new Label();
            this.txtKey = new TextBox();
            this.btnFind = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labName = new Label();
            this.labMoney = new Label();
            this.labPoint = new Label();
            this.btnMoneyAdd = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.labKey);
            this.gbMain.Controls.Add(this.txtKey);
            this.gbMain.Controls.Add(this.btnFind);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Controls.Add(this.labName);
            this.gbMain.Controls.Add(this.label2);
            this.gbMain.Controls.Add(this.labMoney);
            this.gbMain.Controls.Add(this.label3);
            this.gbMain.Controls.Add(this.labPoint);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(400, 150);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "会员冲值";
            // 
            // labKey
            // 
            this.labKey.AutoSize = true;
            this.labKey.Location = new Point(15, 30);
            this.labKey.Name = "labKey";
            this.labKey.Size = new Size(101, 12);
            this.labKey.TabIndex = 0;
            this.labKey.Text = "手机号/身份证：";
            // 
            // txtKey
            // 
            this.txtKey.Location = new Point(120, 27);
            this.txtKey.MaxLength = 18;
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(180, 21);
            this.txtKey.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(310, 25);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 25);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "姓 名：";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(120, 65);
            this.labName.Name = "labName";
            this.labName.Size = new Size(0, 12);
            this.labName.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "余 额：";
            // 
            // labMoney
            // 
            this.labMoney.AutoSize = true;
            this.labMoney.Location = new Point(120, 90);
            this.labMoney.Name = "labMoney";
            this.labMoney.Size = new Size(0, 12);
            this.labMoney.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 115);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "积 分：";
            // 
            // labPoint
            // 
            this.labPoint.AutoSize = true;
            this.labPoint.Location = new Point(120, 115);
            this.labPoint.Name = "labPoint";
            this.labPoint.Size = new Size(0, 12);
            this.labPoint.TabIndex = 8;
            // 
            // btnMoneyAdd
            // 
            this.btnMoneyAdd.Location = new Point(336, 170);
            this.btnMoneyAdd.Name = "btnMoneyAdd";
            this.btnMoneyAdd.Size = new Size(75, 25);
            this.btnMoneyAdd.TabIndex = 1;
            this.btnMoneyAdd.Text = "充值";
            this.btnMoneyAdd.UseVisualStyleBackColor = true;
            this.btnMoneyAdd.Click += new EventHandler(this.btnMoneyAdd_Click);
            // 
            // frmMemberDeposit
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(422, 205);
            this.Controls.Add(this.btnMoneyAdd);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberDeposit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmMemberDeposit";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
