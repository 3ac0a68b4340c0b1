/*
 * Looks up a single member of the current hotel by ID number, mobile number or name, and fills a
 * read-only panel with that member's details. The format of the key decides which lookup runs. The
 * result stays in a local variable, so only what the labels show carries over to the next search.
 * A search that finds nobody clears the panel, while an exception leaves the previous member on
 * screen.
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
    /// 查询会员
    /// </summary>
    public class frmMemberFind : Form
    {
        private IContainer components = null;
        private GroupBox gbFind;
        private Label labKey;
        private TextBox txtKey;
        private Button btnFind;
        private GroupBox gbMain;
        private Label label1;
        private Label labName;
        private Label label2;
        private Label labPhone;
        private Label label3;
        private Label labIDNumber;
        private Label label4;
        private Label labSex;
        private Label label5;
        private Label labAge;
        private Label label6;
        private Label labType;
        private Label label7;
        private Label labSource;
        private Label label8;
        private Label labAddress;
        private Label label9;
        private Label labPoint;
        private Label label10;
        private Label labMoney;
        private Label label11;
        private Label labLock;

        private HotelModel currentHotel;
        private AccountModel currentAccount;
        /// <summary>
        /// Created on the first search and kept for later ones.
        /// </summary>
        private MemberBLL memberBLL;

        public frmMemberFind(HotelModel hm, AccountModel am)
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
            this.Text = "查询会员 - " + Config.SoftName + Config.SoftVersion;
        }

        /// <summary>
        /// 按身份证号、手机号或姓名查询会员
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            MemberModel member = null;
            try
            {
                // The tests run in order, so a key that matches the ID-number rule is never tried
                // as a phone number. Anything that matches neither rule is taken as a name. Every
                // lookup is limited to the current hotel's Id.
                if (RegRule.IsIDNumber(key))
                {
                    member = memberBLL.GetModel(currentHotel.Id, key);
                }
                else if (RegRule.IsMobile(key))
                {
                    member = memberBLL.GetModelByPhone(currentHotel.Id, key);
                }
                else
                {
                    member = memberBLL.GetModelByName(currentHotel.Id, key);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
                // Returns before showMember, so the labels keep the previous result.
                return;
            }
            showMember(member);
            if (member == null)
            {
                MessageBox.Show("没有找到此会员！");
            }
        }

        /// <summary>
        /// 显示会员信息，没有会员时清空
        /// </summary>
        private void showMember(MemberModel member)
        {
            // With no member, every label is set to an empty string. Age, Point and Money are
            // converted to text with ToString.
            bool found = member != null;
            labName.Text = found ? member.Name : "";
            labPhone.Text = found ? member.Phone : "";
            labIDNumber.Text = found ? member.IDNumber : "";
            labSex.Text = found ? member.Sex : "";
            labAge.Text = found ? member.Age.ToString() : "";
            labType.Text = found ? member.Type : "";
            labSource.Text = found ? member.Source : "";
            labAddress.Text = found ? member.Address : "";
            labPoint.Text = found ? member.Point.ToString() : "";
            labMoney.Text = found ? member.Money.ToString() : "";
            labLock.Text = found ? member.Lock : "";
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
        /// btnFind is the AcceptButton, so pressing Enter in the key box runs the search. txtKey
        /// accepts at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFind = new GroupBox();
            this.labKey = new Label();
            this.txtKey = new TextBox();
            this.btnFind = new Button();
            this.gbMain = new GroupBox();
            this.label1 = new Label();
            this.labName = new Label();
            this.label2 = new Label();
            this.labPhone = new Label();
            this.label3 = new Label();
            this.labIDNumber = new Label();
            this.label4 = new Label();
            this.labSex = new Label();
            this.label5 = new Label();
            this.labAge = new Label();
            this.label6 = new Label();
            this.labType = new Label();
            this.label7 = new Label();
            this.labSource = new Label();
            this.label8 = new Label();
            this.labAddress = new Label();
            this.label9 = new Label();
            this.labPoint = new Label();
            this.label10 = new Label();
            this.labMoney = new Label();
            this.label11 = new Label();
            this.labLock = new Label();
            this.gbFind.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFind
            // 
            this.gbFind.Controls.Add(this.labKey);
            this.gbFind.Controls.Add(this.txtKey);
            this.gbFind.Controls.Add(this.btnFind);
            this.gbFind.Location = new Point(11, 11);
            this.gbFind.Name = "gbFind";
            this.gbFind.Size = new Size(427, 60);
            this.gbFind.TabIndex = 0;
            this.gbFind.TabStop = false;
            this.gbFind.Text = "查询会员";
            // 
            // labKey
            // 
            this.labKey.AutoSize = true;
            this.labKey.Location = new Point(15, 27);
            this.labKey.Name = "labKey";
            this.labKey.Text = "身份证/手机号/姓名：";
            // 
            // txtKey
            // 
            this.txtKey.Location = new Point(140, 24);
            this.txtKey.MaxLength = 20;
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(180, 21);
            this.txtKey.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(335, 22);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 25);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Controls.Add(this.labName);
            this.gbMain.Controls.Add(this.label2);
            this.gbMain.Controls.Add(this.labPhone);
            this.gbMain.Controls.Add(this.label3);
            this.gbMain.Controls.Add(this.labIDNumber);
            this.gbMain.Controls.Add(this.label4);
            this.gbMain.Controls.Add(this.labSex);
            this.gbMain.Controls.Add(this.label5);
            this.gbMain.Controls.Add(this.labAge);
            this.gbMain.Controls.Add(this.label6);
            this.gbMain.Controls.Add(this.labType);
            this.gbMain.Controls.Add(this.label7);
            this.gbMain.Controls.Add(this.labSource);
            this.gbMain.Controls.Add(this.label8);
            this.gbMain.Controls.Add(this.labAddress);
            this.gbMain.Controls.Add(this.label9);
            this.gbMain.Controls.Add(this.labPoint);
            this.gbMain.Controls.Add(this.label10);
            this.gbMain.Controls.Add(this.labMoney);
            this.gbMain.Controls.Add(this.label11);
            this.gbMain.Controls.Add(this.labLock);
            this.gbMain.Location = new Point(11, 80);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(427, 215);
            this.gbMain.TabIndex = 3;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "会员信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Text = "姓 名：";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(75, 28);
            this.labName.Name = "labName";
            this.labName.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(220, 28);
            this.label2.Name = "label2";
            this.label2.Text = "手机号：";
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.Location = new Point(275, 28);
            this.labPhone.Name = "labPhone";
            this.labPhone.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 58);
            this.label3.Name = "label3";
            this.label3.Text = "身份证：";
            // 
            // labIDNumber
            // 
            this.labIDNumber.AutoSize = true;
            this.labIDNumber.Location = new Point(75, 58);
            this.labIDNumber.Name = "labIDNumber";
            this.labIDNumber.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 88);
            this.label4.Name = "label4";
            this.label4.Text = "性 别：";
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new Point(75, 88);
            this.labSex.Name = "labSex";
            this.labSex.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(220, 88);
            this.label5.Name = "label5";
            this.label5.Text = "年 龄：";
            // 
            // labAge
            // 
            this.labAge.AutoSize = true;
            this.labAge.Location = new Point(275, 88);
            this.labAge.Name = "labAge";
            this.labAge.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 118);
            this.label6.Name = "label6";
            this.label6.Text = "类 型：";
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new Point(75, 118);
            this.labType.Name = "labType";
            this.labType.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(220, 118);
            this.label7.Name = "label7";
            this.label7.Text = "来 源：";
            // 
            // labSource
            // 
            this.labSource.AutoSize = true;
            this.labSource.Location = new Point(275, 118);
            this.labSource.Name = "labSource";
            this.labSource.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 148);
            this.label8.Name = "label8";
            this.label8.Text = "地 址：";
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Location = new Point(75, 148);
            this.labAddress.Name = "labAddress";
            this.labAddress.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(20, 178);
            this.label9.Name = "label9";
            this.label9.Text = "积 分：";
            // 
            // labPoint
            // 
            this.labPoint.AutoSize = true;
            this.labPoint.Location = new Point(75, 178);
            this.labPoint.Name = "labPoint";
            this.labPoint.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(150, 178);
            this.label10.Name = "label10";
            this.label10.Text = "余 额：";
            // 
            // labMoney
            // 
            this.labMoney.AutoSize = true;
            this.labMoney.Location = new Point(205, 178);
            this.labMoney.Name = "labMoney";
            this.labMoney.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(290, 178);
            this.label11.Name = "label11";
            this.label11.Text = "状 态：";
            // 
            // labLock
            // 
            this.labLock.AutoSize = true;
            this.labLock.Location = new Point(345, 178);
            this.labLock.Name = "labLock";
            this.labLock.Text = "";
            // 
            // frmMemberFind
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 306);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.gbFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberFind";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmMemberFind";
            this.gbFind.ResumeLayout(false);
            this.gbFind.PerformLayout();
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
