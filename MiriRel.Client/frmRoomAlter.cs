/*
 * Shows a topmost reminder of rooms about to expire for the current hotel. The room numbers are
 * read at load time from the owning frmMain's AlterRoomNums. If the form has no frmMain owner,
 * that label stays empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 房间到期提醒
    /// </summary>
    public class frmRoomAlter : Form
    {
        private IContainer components = null;
        private Label labTitle;
        private Label labRoomNums;
        private Button btnClose;

        HotelModel currentHotelModel;
        AccountModel currentAccountModel;

        public frmRoomAlter(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotelModel = hm;
            currentAccountModel = am;
        }

        /// <summary>
        /// 显示即将到期的房间（由主窗口 Show(this) 打开）
        /// </summary>
        private void frmRoomAlter_Load(object sender, EventArgs e)
        {
            this.Text = "房间到期提醒 - " + Config.SoftName + Config.SoftVersion;
            // The title only states the thirty-minute window; which rooms appear depends entirely
            // on the owner's string.
            this.labTitle.Text = string.Format("{0}：以下房间将在30分钟内到期", currentHotelModel.Name);
            if (Owner is frmMain)
            {
                this.labRoomNums.Text = (Owner as frmMain).AlterRoomNums;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// AcceptButton lets Enter close the form, and TopMost keeps it above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labRoomNums = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Location = new Point(17, 17);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(161, 12);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "以下房间将在30分钟内到期";
            // 
            // labRoomNums
            // 
            this.labRoomNums.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labRoomNums.ForeColor = Color.Red;
            this.labRoomNums.Location = new Point(17, 40);
            this.labRoomNums.Name = "labRoomNums";
            this.labRoomNums.Size = new Size(286, 60);
            this.labRoomNums.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(228, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关 闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmRoomAlter
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 146);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labRoomNums);
            this.Controls.Add(this.labTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoomAlter";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmRoomAlter";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmRoomAlter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
