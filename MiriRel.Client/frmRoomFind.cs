/*
 * Dialog that checks whether a room number exists in the hotel passed to the constructor and, if
 * it does, hands that number to the owning main window. The entered text is trimmed and checked
 * with RoomBLL.Exists using the hotel's Id. On a miss, a message is shown and the dialog stays
 * open. On a hit, the owner's roomNum is set, its showRoom and showInfo are called, and the dialog
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 查找房间
    /// </summary>
    public class frmRoomFind : Form
    {
        private IContainer components = null;
        private Label labNum;
        private TextBox txtNum;
        private Button btnFind;

        private HotelModel currentHotel;
        /// <summary>
        /// Created on the first click and reused for later searches in the same dialog.
        /// </summary>
        private RoomBLL roomBLL;

        public frmRoomFind(HotelModel hm)
        {
            InitializeComponent();
            currentHotel = hm;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "查找房间 - " + Config.SoftName + Config.SoftVersion;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string num = txtNum.Text.Trim();
            if (roomBLL == null)
            {
                roomBLL = new RoomBLL();
            }
            try
            {
                if (!roomBLL.Exists(currentHotel.Id, num))
                {
                    MessageBox.Show("没有找到此房间！");
                    return;
                }
                // If the Owner is not an frmMain, a found room is passed nowhere and the dialog
                // simply closes.
                if (this.Owner is frmMain)
                {
                    frmMain main = this.Owner as frmMain;
                    main.roomNum = num;
                    main.showRoom();
                    main.showInfo();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查找房间失败！" + ex.Message);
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
            this.labNum = new Label();
            this.txtNum = new TextBox();
            this.btnFind = new Button();
            this.SuspendLayout();
            // 
            // labNum
            // 
            this.labNum.AutoSize = true;
            this.labNum.Location = new Point(20, 24);
            this.labNum.Name = "labNum";
            this.labNum.Text = "房间号：";
            // 
            // txtNum
            // 
            this.txtNum.Location = new Point(80, 21);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(150, 21);
            this.txtNum.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(240, 19);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 25);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "查找";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // frmRoomFind
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 64);
            this.Controls.Add(this.labNum);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.btnFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoomFind";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmRoomFind";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
