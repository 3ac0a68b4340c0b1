/*
 * Shows the current hotel's reservation orders with today's unprocessed ones first, and lets the
 * user mark the clicked order as done or invalid. bindData runs two queries with complementary
 * conditions and merges them into one table, and setStatus rebuilds an order model from the bound
 * row, saves it and rebinds. When the form closes, it asks its owner main window, if there is one,
 * to refresh its rooms and info.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;

namespace MiriRel.Client
{
    /// <summary>
    /// 预订订单列表
    /// </summary>
    public class frmOrderList : Form
    {
        private IContainer components = null;
        private DataGridView dvOrder;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn RoomNum;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn IntoTime;
        private DataGridViewTextBoxColumn LeaveTime;
        private DataGridViewTextBoxColumn Status;
        private Button btnDone;
        private Button btnInvalid;

        private AccountModel currentAccountModel;
        private HotelModel currentHotelModel;
        private OrderListBLL orderListBLL;

        public frmOrderList(AccountModel am, HotelModel hm)
        {
            InitializeComponent();
            currentAccountModel = am;
            currentHotelModel = hm;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "预订订单 - " + Config.SoftName + Config.SoftVersion;
            bindData();
        }

        /// <summary>
        /// 订单列表，今天未处理的订单在前
        /// </summary>
        private void bindData()
        {
            if (orderListBLL == null)
            {
                orderListBLL = new OrderListBLL();
            }
            // The day window runs from 05:00 today to 05:00 tomorrow by calendar date, so opening
            // the list at 02:00 gives a window from 05:00 that same day to 05:00 the next.
            DateTime date1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 05:00:00"));
            DateTime date2 = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 05:00:00"));
            // Times are formatted as "yyyy-MM-dd HH:mm:ss" inside quotes so they can be compared
            // as text in the condition.
            string today = string.Format("o.status='未处理' and o.intotime>='{0}' and o.intotime<'{1}'", date1.ToString("yyyy-MM-dd HH:mm:ss"), date2.ToString("yyyy-MM-dd HH:mm:ss"));
            DataTable dt = orderListBLL.GetList(currentHotelModel.Id, today).Tables[0];
            // Wrapping the same condition in "not (...)" selects every other order, so each order
            // appears once, and merging after the first query places today's unprocessed orders at
            // the top.
            dt.Merge(orderListBLL.GetList(currentHotelModel.Id, "not (" + today + ")").Tables[0]);
            // With auto-generation off, only the designer columns appear, bound by
            // DataPropertyName.
            dvOrder.AutoGenerateColumns = false;
            dvOrder.DataSource = dt;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            setStatus("已处理");
        }

        private void btnInvalid_Click(object sender, EventArgs e)
        {
            setStatus("无效");
        }

        /// <summary>
        /// 设置选中订单的状态
        /// </summary>
        private void setStatus(string status)
        {
            // The grid disallows multi-select, so CurrentRow is the one order the user clicked; it
            // is null when the list is empty.
            if (dvOrder.CurrentRow == null)
            {
                MessageBox.Show("请先单击选中订单！");
                return;
            }
            // Copies hotel, member, room and times from the bound row, so the update writes the
            // full record with only the status replaced.
            DataRow dr = (dvOrder.CurrentRow.DataBoundItem as DataRowView).Row;
            OrderListModel model = new OrderListModel();
            model.ID = Convert.ToInt32(dr["id"]);
            model.Hid = Convert.ToInt32(dr["hid"]);
            model.Mid = Convert.ToInt32(dr["mid"]);
            model.Rid = Convert.ToInt32(dr["rid"]);
            model.IntoTime = Convert.ToDateTime(dr["intotime"]);
            model.LeaveTime = Convert.ToDateTime(dr["leavetime"]);
            model.Status = status;
            try
            {
                orderListBLL.Update(model);
                MessageBox.Show("订单已设为" + status + "！");
                // Rebinding moves an order set to done or invalid out of the top group of today's
                // unprocessed orders.
                bindData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置订单状态失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 关闭后刷新主窗口的订单提示和房间
        /// </summary>
        private void frmOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner is set only when the form was shown with an owner, and the cast yields null
            // when the owner is not frmMain.
            frmMain main = this.Owner as frmMain;
            if (main != null)
            {
                main.showRoom();
                main.showInfo();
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
            this.dvOrder = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.RoomNum = new DataGridViewTextBoxColumn();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.IntoTime = new DataGridViewTextBoxColumn();
            this.LeaveTime = new DataGridViewTextBoxColumn();
            this.Status = new DataGridViewTextBoxColumn();
            this.btnDone = new Button();
            this.btnInvalid = new Button();
            ((ISupportInitialize)(this.dvOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // dvOrder
            // 
            this.dvOrder.AllowUserToAddRows = false;
            this.dvOrder.AllowUserToDeleteRows = false;
            this.dvOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvOrder.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.RoomNum,
            this.MemberName,
            this.Phone,
            this.IntoTime,
            this.LeaveTime,
            this.Status});
            this.dvOrder.Location = new Point(11, 10);
            this.dvOrder.MultiSelect = false;
            this.dvOrder.Name = "dvOrder";
            this.dvOrder.ReadOnly = true;
            this.dvOrder.RowHeadersVisible = false;
            this.dvOrder.RowTemplate.Height = 23;
            this.dvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvOrder.Size = new Size(660, 330);
            this.dvOrder.TabIndex = 0;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "id";
            this.ID.HeaderText = "订单号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 60;
            // 
            // RoomNum
            // 
            this.RoomNum.DataPropertyName = "roomnum";
            this.RoomNum.HeaderText = "房间号";
            this.RoomNum.Name = "RoomNum";
            this.RoomNum.ReadOnly = true;
            this.RoomNum.Width = 60;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "name";
            this.MemberName.HeaderText = "会员名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 80;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "phone";
            this.Phone.HeaderText = "电话";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 90;
            // 
            // IntoTime
            // 
            this.IntoTime.DataPropertyName = "intotime";
            this.IntoTime.HeaderText = "进店时间";
            this.IntoTime.Name = "IntoTime";
            this.IntoTime.ReadOnly = true;
            this.IntoTime.Width = 130;
            // 
            // LeaveTime
            // 
            this.LeaveTime.DataPropertyName = "leavetime";
            this.LeaveTime.HeaderText = "离店时间";
            this.LeaveTime.Name = "LeaveTime";
            this.LeaveTime.ReadOnly = true;
            this.LeaveTime.Width = 130;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Status.DataPropertyName = "status";
            this.Status.HeaderText = "状态";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // btnDone
            // 
            this.btnDone.Location = new Point(485, 350);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(90, 28);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "设为已处理";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // btnInvalid
            // 
            this.btnInvalid.Location = new Point(581, 350);
            this.btnInvalid.Name = "btnInvalid";
            this.btnInvalid.Size = new Size(90, 28);
            this.btnInvalid.TabIndex = 2;
            this.btnInvalid.Text = "设为无效";
            this.btnInvalid.UseVisualStyleBackColor = true;
            this.btnInvalid.Click += new EventHandler(this.btnInvalid_Click);
            // 
            // frmOrderList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(682, 388);
            this.Controls.Add(this.dvOrder);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnInvalid);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmOrderList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmOrderList";
            this.FormClosed += new FormClosedEventHandler(this.frmOrderList_FormClosed);
            ((ISupportInitialize)(this.dvOrder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
