/*
 * Operating statistics dialog that counts check-ins, income and their details for a chosen date
 * range, and also lists today's check-ins, all through HotelIntoBLL for the current hotel. Both
 * sections build a half-open intotime condition that runs from the start day's midnight up to, but
 * not including, the midnight after the end day. bindData must run before bindToday because
 * bindData creates hotelIntoBLL, and loadInfo keeps that order.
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
    /// 运营统计
    /// </summary>
    public class frmCount : Form
    {
        private IContainer components = null;
        private GroupBox gbCount;
        private Label labStart;
        private DateTimePicker dtpStart;
        private Label labEnd;
        private DateTimePicker dtpEnd;
        private Button btnCount;
        private Label labCountText;
        private Label labCount;
        private Label labMoneyText;
        private Label labMoney;
        private DataGridView dvCount;
        private DataGridViewTextBoxColumn CountRoomNum;
        private DataGridViewTextBoxColumn CountName;
        private DataGridViewTextBoxColumn CountIntoTime;
        private DataGridViewTextBoxColumn CountLeaveTime;
        private DataGridViewTextBoxColumn CountPayType;
        private DataGridViewTextBoxColumn CountPrice;
        private DataGridViewTextBoxColumn CountTotalPrice;
        private DataGridViewTextBoxColumn CountForegift;
        private GroupBox gbToday;
        private DataGridView dvToday;
        private DataGridViewTextBoxColumn TodayRoomNum;
        private DataGridViewTextBoxColumn TodayRoomType;
        private DataGridViewTextBoxColumn TodayPrice;
        private DataGridViewTextBoxColumn TodayPayType;
        private DataGridViewTextBoxColumn TodayMemberName;
        private DataGridViewTextBoxColumn TodayMemberSource;
        private DataGridViewTextBoxColumn TodayIntoTime;
        private DataGridViewTextBoxColumn TodayLeaveTime;

        HotelModel currentHotel;
        AccountModel currentAccount;
        /// <summary>
        /// Created lazily in bindData and reused by bindToday.
        /// </summary>
        HotelIntoBLL hotelIntoBLL;

        public frmCount(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "运营统计 - " + Config.SoftName + Config.SoftVersion;
            // Both pickers start at today, so the first load covers just today.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;
            bindData();
            bindToday();
        }

        /// <summary>
        /// 统计两个日期之间的入住
        /// </summary>
        private void bindData()
        {
            if (hotelIntoBLL == null)
            {
                hotelIntoBLL = new HotelIntoBLL();
            }
            // Adding one day to the end date and using < makes the end date inclusive. With start
            // and end on the same day, the window runs from that day's midnight to the next
            // midnight. An end date before the start date yields a condition that no row can meet.
            string strWhere = string.Format("intotime>='{0}' and intotime<'{1}'",
                dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
            try
            {
                dvCount.AutoGenerateColumns = false;
                // Grid, count and money all take the same strWhere, so they describe the same set
                // of rows.
                dvCount.DataSource = hotelIntoBLL.GetListForCount(currentHotel.Id, strWhere).Tables[0];
                labCount.Text = hotelIntoBLL.GetRecordCount(currentHotel.Id, strWhere).ToString();
                // Formatted with exactly two decimals.
                labMoney.Text = hotelIntoBLL.GetMoney(currentHotel.Id, strWhere).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取统计信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 今日入住列表
        /// </summary>
        private void bindToday()
        {
            // Same half-open window, fixed to today and independent of the pickers.
            string strWhere = string.Format("intotime>='{0}' and intotime<'{1}'",
                DateTime.Today.ToString("yyyy-MM-dd"), DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));
            try
            {
                dvToday.AutoGenerateColumns = false;
                // If hotelIntoBLL were still null, this call would throw inside the try and show
                // the error box instead.
                dvToday.DataSource = hotelIntoBLL.GetListOfToday(currentHotel.Id, strWhere).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取今日入住信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes only the range section; the today list keeps what loadInfo loaded. The form's
        /// AcceptButton is this button, so Enter triggers it too.
        /// </summary>
        private void btnCount_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            this.gbCount = new GroupBox();
            this.labStart = new Label();
            this.dtpStart = new DateTimePicker();
            this.labEnd = new Label();
            this.dtpEnd = new DateTimePicker();
            this.btnCount = new Button();
            this.labCountText = new Label();
            this.labCount = new Label();
            this.labMoneyText = new Label();
            this.labMoney = new Label();
            this.dvCount = new DataGridView();
            this.CountRoomNum = new DataGridViewTextBoxColumn();
            this.CountName = new DataGridViewTextBoxColumn();
            this.CountIntoTime = new DataGridViewTextBoxColumn();
            this.CountLeaveTime = new DataGridViewTextBoxColumn();
            this.CountPayType = new DataGridViewTextBoxColumn();
            this.CountPrice = new DataGridViewTextBoxColumn();
            this.CountTotalPrice = new DataGridViewTextBoxColumn();
            this.CountForegift = new DataGridViewTextBoxColumn();
            this.gbToday = new GroupBox();
            this.dvToday = new DataGridView();
            this.TodayRoomNum = new DataGridViewTextBoxColumn();
            this.TodayRoomType = new DataGridViewTextBoxColumn();
            this.TodayPrice = new DataGridViewTextBoxColumn();
            this.TodayPayType = new DataGridViewTextBoxColumn();
            this.TodayMemberName = new DataGridViewTextBoxColumn();
            this.TodayMemberSource = new DataGridViewTextBoxColumn();
            this.TodayIntoTime = new DataGridViewTextBoxColumn();
            this.TodayLeaveTime = new DataGridViewTextBoxColumn();
            this.gbCount.SuspendLayout();
            ((ISupportInitialize)(this.dvCount)).BeginInit();
            this.gbToday.SuspendLayout();
            ((ISupportInitialize)(this.dvToday)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCount
            // 
            this.gbCount.Controls.Add(this.labStart);
            this.gbCount.Controls.Add(this.dtpStart);
            this.gbCount.Controls.Add(this.labEnd);
            this.gbCount.Controls.Add(this.dtpEnd);
            this.gbCount.Controls.Add(this.btnCount);
            this.gbCount.Controls.Add(this.labCountText);
            this.gbCount.Controls.Add(this.labCount);
            this.gbCount.Controls.Add(this.labMoneyText);
            this.gbCount.Controls.Add(this.labMoney);
            this.gbCount.Controls.Add(this.dvCount);
            this.gbCount.Location = new Point(12, 12);
            this.gbCount.Name = "gbCount";
            this.gbCount.Size = new Size(744, 292);
            this.gbCount.TabStop = false;
            this.gbCount.Text = "入住统计";
            // 
            // labStart
            // 
            this.labStart.AutoSize = true;
            this.labStart.Location = new Point(12, 26);
            this.labStart.Name = "labStart";
            this.labStart.Size = new Size(41, 12);
            this.labStart.Text = "日期：";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new Point(59, 22);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(120, 21);
            this.dtpStart.TabIndex = 0;
            // 
            // labEnd
            // 
            this.labEnd.AutoSize = true;
            this.labEnd.Location = new Point(187, 26);
            this.labEnd.Name = "labEnd";
            this.labEnd.Size = new Size(17, 12);
            this.labEnd.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new Point(212, 22);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(120, 21);
            this.dtpEnd.TabIndex = 1;
            // 
            // btnCount
            // 
            this.btnCount.Location = new Point(345, 20);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new Size(75, 25);
            this.btnCount.TabIndex = 2;
            this.btnCount.Text = "统计";
            this.btnCount.UseVisualStyleBackColor = true;
            this.btnCount.Click += new EventHandler(this.btnCount_Click);
            // 
            // labCountText
            // 
            this.labCountText.AutoSize = true;
            this.labCountText.Location = new Point(12, 56);
            this.labCountText.Name = "labCountText";
            this.labCountText.Size = new Size(65, 12);
            this.labCountText.Text = "入住次数：";
            // 
            // labCount
            // 
            this.labCount.AutoSize = true;
            this.labCount.Location = new Point(83, 56);
            this.labCount.Name = "labCount";
            this.labCount.Size = new Size(11, 12);
            this.labCount.Text = "0";
            // 
            // labMoneyText
            // 
            this.labMoneyText.AutoSize = true;
            this.labMoneyText.Location = new Point(187, 56);
            this.labMoneyText.Name = "labMoneyText";
            this.labMoneyText.Size = new Size(41, 12);
            this.labMoneyText.Text = "收入：";
            // 
            // labMoney
            // 
            this.labMoney.AutoSize = true;
            this.labMoney.Location = new Point(234, 56);
            this.labMoney.Name = "labMoney";
            this.labMoney.Size = new Size(11, 12);
            this.labMoney.Text = "0";
            // 
            // dvCount
            // 
            this.dvCount.AllowUserToAddRows = false;
            this.dvCount.AllowUserToDeleteRows = false;
            this.dvCount.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvCount.Columns.AddRange(new DataGridViewColumn[] {
            this.CountRoomNum,
            this.CountName,
            this.CountIntoTime,
            this.CountLeaveTime,
            this.CountPayType,
            this.CountPrice,
            this.CountTotalPrice,
            this.CountForegift});
            this.dvCount.Location = new Point(12, 80);
            this.dvCount.Name = "dvCount";
            this.dvCount.ReadOnly = true;
            this.dvCount.RowHeadersVisible = false;
            this.dvCount.RowTemplate.Height = 23;
            this.dvCount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvCount.Size = new Size(720, 200);
            this.dvCount.TabIndex = 3;
            // 
            // CountRoomNum
            // 
            this.CountRoomNum.DataPropertyName = "roomnum";
            this.CountRoomNum.HeaderText = "房间号";
            this.CountRoomNum.Name = "CountRoomNum";
            this.CountRoomNum.ReadOnly = true;
            this.CountRoomNum.Width = 70;
            // 
            // CountName
            // 
            this.CountName.DataPropertyName = "name";
            this.CountName.HeaderText = "会员";
            this.CountName.Name = "CountName";
            this.CountName.ReadOnly = true;
            this.CountName.Width = 80;
            // 
            // CountIntoTime
            // 
            this.CountIntoTime.DataPropertyName = "intotime";
            this.CountIntoTime.HeaderText = "入住时间";
            this.CountIntoTime.Name = "CountIntoTime";
            this.CountIntoTime.ReadOnly = true;
            this.CountIntoTime.Width = 130;
            // 
            // CountLeaveTime
            // 
            this.CountLeaveTime.DataPropertyName = "leavetime";
            this.CountLeaveTime.HeaderText = "离开时间";
            this.CountLeaveTime.Name = "CountLeaveTime";
            this.CountLeaveTime.ReadOnly = true;
            this.CountLeaveTime.Width = 130;
            // 
            // CountPayType
            // 
            this.CountPayType.DataPropertyName = "paytype";
            this.CountPayType.HeaderText = "付款方式";
            this.CountPayType.Name = "CountPayType";
            this.CountPayType.ReadOnly = true;
            this.CountPayType.Width = 70;
            // 
            // CountPrice
            // 
            this.CountPrice.DataPropertyName = "price";
            this.CountPrice.HeaderText = "单价";
            this.CountPrice.Name = "CountPrice";
            this.CountPrice.ReadOnly = true;
            this.CountPrice.Width = 70;
            // 
            // CountTotalPrice
            // 
            this.CountTotalPrice.DataPropertyName = "totalprice";
            this.CountTotalPrice.HeaderText = "总价";
            this.CountTotalPrice.Name = "CountTotalPrice";
            this.CountTotalPrice.ReadOnly = true;
            this.CountTotalPrice.Width = 80;
            // 
            // CountForegift
            // 
            this.CountForegift.DataPropertyName = "foregift";
            this.CountForegift.HeaderText = "押金";
            this.CountForegift.Name = "CountForegift";
            this.CountForegift.ReadOnly = true;
            this.CountForegift.Width = 70;
            // 
            // gbToday
            // 
            this.gbToday.Controls.Add(this.dvToday);
            this.gbToday.Location = new Point(12, 312);
            this.gbToday.Name = "gbToday";
            this.gbToday.Size = new Size(744, 212);
            this.gbToday.TabStop = false;
            this.gbToday.Text = "今日入住";
            // 
            // dvToday
            // 
            this.dvToday.AllowUserToAddRows = false;
            this.dvToday.AllowUserToDeleteRows = false;
            this.dvToday.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvToday.Columns.AddRange(new DataGridViewColumn[] {
            this.TodayRoomNum,
            this.TodayRoomType,
            this.TodayPrice,
            this.TodayPayType,
            this.TodayMemberName,
            this.TodayMemberSource,
            this.TodayIntoTime,
            this.TodayLeaveTime});
            this.dvToday.Location = new Point(12, 20);
            this.dvToday.Name = "dvToday";
            this.dvToday.ReadOnly = true;
            this.dvToday.RowHeadersVisible = false;
            this.dvToday.RowTemplate.Height = 23;
            this.dvToday.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvToday.Size = new Size(720, 180);
            this.dvToday.TabIndex = 4;
            // 
            // TodayRoomNum
            // 
            this.TodayRoomNum.DataPropertyName = "roomnum";
            this.TodayRoomNum.HeaderText = "房间号";
            this.TodayRoomNum.Name = "TodayRoomNum";
            this.TodayRoomNum.ReadOnly = true;
            this.TodayRoomNum.Width = 70;
            // 
            // TodayRoomType
            // 
            this.TodayRoomType.DataPropertyName = "roomtype";
            this.TodayRoomType.HeaderText = "房间类型";
            this.TodayRoomType.Name = "TodayRoomType";
            this.TodayRoomType.ReadOnly = true;
            this.TodayRoomType.Width = 80;
            // 
            // TodayPrice
            // 
            this.TodayPrice.DataPropertyName = "price";
            this.TodayPrice.HeaderText = "单价";
            this.TodayPrice.Name = "TodayPrice";
            this.TodayPrice.ReadOnly = true;
            this.TodayPrice.Width = 70;
            // 
            // TodayPayType
            // 
            this.TodayPayType.DataPropertyName = "paytype";
            this.TodayPayType.HeaderText = "付款方式";
            this.TodayPayType.Name = "TodayPayType";
            this.TodayPayType.ReadOnly = true;
            this.TodayPayType.Width = 70;
            // 
            // TodayMemberName
            // 
            this.TodayMemberName.DataPropertyName = "membername";
            this.TodayMemberName.HeaderText = "会员";
            this.TodayMemberName.Name = "TodayMemberName";
            this.TodayMemberName.ReadOnly = true;
            this.TodayMemberName.Width = 80;
            // 
            // TodayMemberSource
            // 
            this.TodayMemberSource.DataPropertyName = "membersource";
            this.TodayMemberSource.HeaderText = "来源";
            this.TodayMemberSource.Name = "TodayMemberSource";
            this.TodayMemberSource.ReadOnly = true;
            this.TodayMemberSource.Width = 80;
            // 
            // TodayIntoTime
            // 
            this.TodayIntoTime.DataPropertyName = "intotime";
            this.TodayIntoTime.HeaderText = "入住时间";
            this.TodayIntoTime.Name = "TodayIntoTime";
            this.TodayIntoTime.ReadOnly = true;
            this.TodayIntoTime.Width = 130;
            // 
            // TodayLeaveTime
            // 
            this.TodayLeaveTime.DataPropertyName = "leavetime";
            this.TodayLeaveTime.HeaderText = "离开时间";
            this.TodayLeaveTime.Name = "TodayLeaveTime";
            this.TodayLeaveTime.ReadOnly = true;
            this.TodayLeaveTime.Width = 130;
            // 
            // frmCount
            // 
            this.AcceptButton = this.btnCount;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(768, 536);
            this.Controls.Add(this.gbCount);
            this.Controls.Add(this.gbToday);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmCount";
            ((ISupportInitialize)(this.dvCount)).EndInit();
            this.gbCount.ResumeLayout(false);
            this.gbCount.PerformLayout();
            ((ISupportInitialize)(this.dvToday)).EndInit();
            this.gbToday.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
