/*
 * Lets staff edit the most recent check-in record of a room. loadInfo fetches that record through
 * HotelIntoBLL, using the hotel id and the room number held by the passed RoomControl. It then
 * fills the fields and lists the record's guests. Editing the price or the leave time recomputes
 * the total through setTotalPrice, but only once isLoad is set at the end of loadInfo.
 * btnSave_Click validates the fields, copies them back into the same model, saves it and asks the
 * RoomControl to reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;

namespace MiriRel.Client
{
    /// <summary>
    /// 修改入住信息
    /// </summary>
    public class frmHotelIntoEdit : Form
    {
        private IContainer components = null;
        private GroupBox gbMember;
        private DataGridView dvMember;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn IDNumber;
        private DataGridViewTextBoxColumn MemberType;
        private DataGridViewTextBoxColumn MemberPoint;
        private DataGridViewTextBoxColumn MemberMoney;
        private Button btnMoneyAdd;
        private GroupBox gbInto;
        private Label labRoom;
        private Label labRoomNum;
        private Label labInto;
        private Label labIntoTime;
        private Label labPrice;
        private TextBox txtPrice;
        private Label labLeaveTime;
        private DateTimePicker dtLeaveTime;
        private Label labTotalPrice;
        private TextBox txtTotalPrice;
        private Label labForegift;
        private TextBox txtForegift;
        private Label labPayType;
        private ComboBox cbPayType;
        private Button btnSave;

        /// <summary>
        /// Record being edited: loaded once in loadInfo and changed in place by btnSave_Click just
        /// before Update.
        /// </summary>
        private HotelModel currentHotelModel;
        private AccountModel currentAccountModel;
        private RoomControl currentRoomControl;
        private HotelIntoModel currentHotelIntoModel;
        /// <summary>
        /// Stays false while loadInfo assigns field values, so the TextChanged and ValueChanged
        /// events those assignments raise do not replace the stored total with a recomputed one.
        /// </summary>
        private bool isLoad = false;

        private HotelIntoBLL hotelIntoBLL;
        private MemberBLL memberBLL;

        /// <summary>
        /// hm supplies the hotel id for every lookup. am is passed on to the top-up dialog. rc
        /// supplies the room number and is reloaded after a successful save.
        /// </summary>
        public frmHotelIntoEdit(HotelModel hm, AccountModel am, RoomControl rc)
        {
            InitializeComponent();
            currentHotelModel = hm;
            currentAccountModel = am;
            currentRoomControl = rc;
            loadInfo();
        }

        /// <summary>
        /// 载入房间最近一次入住信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = "修改入住信息 - " + Config.SoftName + Config.SoftVersion;
            if (hotelIntoBLL == null)
            {
                hotelIntoBLL = new HotelIntoBLL();
            }
            // Every following line reads this model, so the room must already have a check-in
            // record.
            currentHotelIntoModel = hotelIntoBLL.GetLastModel(currentHotelModel.Id, currentRoomControl.CurrentRoomModel.num);
            labRoomNum.Text = currentHotelIntoModel.RoomNum;
            labIntoTime.Text = Convert.ToDateTime(currentHotelIntoModel.IntoTime).ToString("yyyy-MM-dd HH:mm");
            dtLeaveTime.Value = Convert.ToDateTime(currentHotelIntoModel.LeaveTime);
            txtPrice.Text = currentHotelIntoModel.Price.ToString();
            txtTotalPrice.Text = currentHotelIntoModel.TotalPrice.ToString();
            txtForegift.Text = currentHotelIntoModel.Foregift.ToString();
            cbPayType.Text = currentHotelIntoModel.PayType;
            bindMember();
            isLoad = true;
        }

        /// <summary>
        /// 显示入住客人及其余额、积分（充值后也由充值窗口调用）
        /// </summary>
        public void bindMember()
        {
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            List<MemberModel> list = new List<MemberModel>();
            // Mid holds one or more guest ids separated by ';', so "a;b" gives two lookups. Ids
            // with no member in this hotel are skipped and do not appear as empty rows.
            foreach (string mid in currentHotelIntoModel.Mid.Split(';'))
            {
                MemberModel model = memberBLL.GetModel(currentHotelModel.Id, mid);
                if (model != null)
                {
                    list.Add(model);
                }
            }
            // Columns are predefined in InitializeComponent and bound by DataPropertyName (Name,
            // Phone, IDNumber, Type, Point, Money), so automatic column generation is turned off.
            dvMember.AutoGenerateColumns = false;
            dvMember.DataSource = list;
        }

        /// <summary>
        /// 给付款的客人充值
        /// </summary>
        private void btnMoneyAdd_Click(object sender, EventArgs e)
        {
            // The guest to top up is found by PointID, not by the ids in Mid. memberBLL was
            // already created by bindMember during loading.
            MemberModel member = memberBLL.GetModel(Convert.ToInt32(currentHotelIntoModel.PointID));
            if (member == null)
            {
                MessageBox.Show("没有找到相关客户信息！");
                return;
            }
            frmMemberMoneyAdd frm = new frmMemberMoneyAdd(currentAccountModel, member);
            // The dialog is modal, so the form is disposed only after it closes.
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// 总价 = 房价 × 入住天数
        /// </summary>
        private void setTotalPrice(object sender, EventArgs e)
        {
            decimal price = 0;
            // Skips recalculation while loading and whenever the price text is not a number,
            // leaving the total text as it was.
            if (!isLoad || !decimal.TryParse(txtPrice.Text.Trim(), out price))
            {
                return;
            }
            // Counts calendar days only and ignores the time of day. Leaving three days after
            // check-in at any hour gives 3, so a price of 200 yields 600.
            int days = (dtLeaveTime.Value.Date - Convert.ToDateTime(currentHotelIntoModel.IntoTime).Date).Days;
            // A same-day stay gives 0 days and is charged as one day.
            if (days < 1)
            {
                days = 1;
            }
            txtTotalPrice.Text = (price * days).ToString();
        }

        /// <summary>
        /// Checks price, total and deposit in that order and stops at the first bad one; the
        /// deposit must be a whole number. Nothing is written to the model until every check
        /// passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal price = 0;
            decimal totalPrice = 0;
            int foregift = 0;
            if (!decimal.TryParse(txtPrice.Text.Trim(), out price))
            {
                MessageBox.Show("房价不是一个有效的数字！");
                return;
            }
            if (!decimal.TryParse(txtTotalPrice.Text.Trim(), out totalPrice))
            {
                MessageBox.Show("总价不是一个有效的数字！");
                return;
            }
            if (!int.TryParse(txtForegift.Text.Trim(), out foregift))
            {
                MessageBox.Show("押金不是一个有效的数字！");
                return;
            }
            // Compares full date and time, so a leave time earlier on the same day as check-in is
            // also refused.
            if (dtLeaveTime.Value < currentHotelIntoModel.IntoTime)
            {
                MessageBox.Show("离店时间不能早于进店时间！");
                return;
            }
            currentHotelIntoModel.LeaveTime = dtLeaveTime.Value;
            currentHotelIntoModel.Price = price;
            currentHotelIntoModel.TotalPrice = totalPrice;
            currentHotelIntoModel.Foregift = foregift;
            currentHotelIntoModel.PayType = cbPayType.Text;
            try
            {
                hotelIntoBLL.Update(currentHotelIntoModel);
                MessageBox.Show("修改入住信息成功！");
                // Refreshes the room display with the saved data. Setting DialogResult then closes
                // this dialog when it is shown modally.
                currentRoomControl.loadInfo();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the model already holds the edited values, and the dialog stays open
                // for another try.
                MessageBox.Show("修改入住信息失败！" + ex.Message);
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
        /// Besides layout, this wires txtPrice.TextChanged and dtLeaveTime.ValueChanged to
        /// setTotalPrice and makes the pay type a fixed drop-down list of four choices.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMember = new GroupBox();
            this.dvMember = new DataGridView();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.IDNumber = new DataGridViewTextBoxColumn();
            this.MemberType = new DataGridViewTextBoxColumn();
            this.MemberPoint = new DataGridViewTextBoxColumn();
            this.MemberMoney = new DataGridViewTextBoxColumn();
            this.btnMoneyAdd = new Button();
            this.gbInto = new GroupBox();
            this.labRoom = new Label();
            this.labRoomNum = new Label();
            this.labInto = new Label();
            this.labIntoTime = new Label();
            this.labPrice = new Label();
            this.txtPrice = new TextBox();
            this.labLeaveTime = new Label();
            this.dtLeaveTime = new DateTimePicker();
            this.labTotalPrice = new Label();
            this.txtTotalPrice = new TextBox();
            this.labForegift = new Label();
            this.txtForegift = new TextBox();
            this.labPayType = new Label();
            this.cbPayType = new ComboBox();
            this.btnSave = new Button();
            this.gbMember.SuspendLayout();
            ((ISupportInitialize)(this.dvMember)).BeginInit();
            this.gbInto.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMember
            // 
            this.gbMember.Controls.Add(this.dvMember);
            this.gbMember.Controls.Add(this.btnMoneyAdd);
            this.gbMember.Location = new Point(11, 10);
            this.gbMember.Name = "gbMember";
            this.gbMember.Size = new Size(647, 150);
            this.gbMember.TabIndex = 0;
            this.gbMember.TabStop = false;
            this.gbMember.Text = "入住客人";
            // 
            // dvMember
            // 
            this.dvMember.AllowUserToAddRows = false;
            this.dvMember.AllowUserToDeleteRows = false;
            this.dvMember.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvMember.Columns.AddRange(new DataGridViewColumn[] {
            this.MemberName,
            this.Phone,
            this.IDNumber,
            this.MemberType,
            this.MemberPoint,
            this.MemberMoney});
            this.dvMember.Location = new Point(8, 20);
            this.dvMember.MultiSelect = false;
            this.dvMember.Name = "dvMember";
            this.dvMember.ReadOnly = true;
            this.dvMember.RowHeadersVisible = false;
            this.dvMember.RowTemplate.Height = 23;
            this.dvMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvMember.Size = new Size(630, 90);
            this.dvMember.TabIndex = 0;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "Name";
            this.MemberName.HeaderText = "姓名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 90;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "Phone";
            this.Phone.HeaderText = "电话";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 90;
            // 
            // IDNumber
            // 
            this.IDNumber.DataPropertyName = "IDNumber";
            this.IDNumber.HeaderText = "身份证";
            this.IDNumber.Name = "IDNumber";
            this.IDNumber.ReadOnly = true;
            this.IDNumber.Width = 160;
            // 
            // MemberType
            // 
            this.MemberType.DataPropertyName = "Type";
            this.MemberType.HeaderText = "级别";
            this.MemberType.Name = "MemberType";
            this.MemberType.ReadOnly = true;
            this.MemberType.Width = 60;
            // 
            // MemberPoint
            // 
            this.MemberPoint.DataPropertyName = "Point";
            this.MemberPoint.HeaderText = "积分";
            this.MemberPoint.Name = "MemberPoint";
            this.MemberPoint.ReadOnly = true;
            this.MemberPoint.Width = 80;
            // 
            // MemberMoney
            // 
            this.MemberMoney.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MemberMoney.DataPropertyName = "Money";
            this.MemberMoney.HeaderText = "余额";
            this.MemberMoney.Name = "MemberMoney";
            this.MemberMoney.ReadOnly = true;
            // 
            // btnMoneyAdd
            // 
            this.btnMoneyAdd.Location = new Point(563, 116);
            this.btnMoneyAdd.Name = "btnMoneyAdd";
            this.btnMoneyAdd.Size = new Size(75, 25);
            this.btnMoneyAdd.TabIndex = 1;
            this.btnMoneyAdd.Text = "会员充值";
            this.btnMoneyAdd.UseVisualStyleBackColor = true;
            this.btnMoneyAdd.Click += new EventHandler(this.btnMoneyAdd_Click);
            // 
            // gbInto
            // 
            this.gbInto.Controls.Add(this.labRoom);
            this.gbInto.Controls.Add(this.labRoomNum);
            this.gbInto.Controls.Add(this.labInto);
            this.gbInto.Controls.Add(this.labIntoTime);
            this.gbInto.Controls.Add(this.labPrice);
            this.gbInto.Controls.Add(this.txtPrice);
            this.gbInto.Controls.Add(this.labLeaveTime);
            this.gbInto.Controls.Add(this.dtLeaveTime);
            this.gbInto.Controls.Add(this.labTotalPrice);
            this.gbInto.Controls.Add(this.txtTotalPrice);
            this.gbInto.Controls.Add(this.labForegift);
            this.gbInto.Controls.Add(this.txtForegift);
            this.gbInto.Controls.Add(this.labPayType);
            this.gbInto.Controls.Add(this.cbPayType);
            this.gbInto.Location = new Point(11, 166);
            this.gbInto.Name = "gbInto";
            this.gbInto.Size = new Size(647, 120);
            this.gbInto.TabIndex = 1;
            this.gbInto.TabStop = false;
            this.gbInto.Text = "入住信息";
            // 
            // labRoom
            // 
            this.labRoom.AutoSize = true;
            this.labRoom.Location = new Point(24, 26);
            this.labRoom.Name = "labRoom";
            this.labRoom.Size = new Size(53, 12);
            this.labRoom.Text = "房间号：";
            // 
            // labRoomNum
            // 
            this.labRoomNum.AutoSize = true;
            this.labRoomNum.Location = new Point(84, 26);
            this.labRoomNum.Name = "labRoomNum";
            this.labRoomNum.Size = new Size(41, 12);
            this.labRoomNum.Text = "房间号";
            // 
            // labInto
            // 
            this.labInto.AutoSize = true;
            this.labInto.Location = new Point(348, 26);
            this.labInto.Name = "labInto";
            this.labInto.Size = new Size(65, 12);
            this.labInto.Text = "进店时间：";
            // 
            // labIntoTime
            // 
            this.labIntoTime.AutoSize = true;
            this.labIntoTime.Location = new Point(414, 26);
            this.labIntoTime.Name = "labIntoTime";
            this.labIntoTime.Size = new Size(53, 12);
            this.labIntoTime.Text = "进店时间";
            // 
            // labPrice
            // 
            this.labPrice.AutoSize = true;
            this.labPrice.Location = new Point(24, 56);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new Size(53, 12);
            this.labPrice.Text = "房 价：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new Point(84, 52);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(120, 21);
            this.txtPrice.TabIndex = 0;
            this.txtPrice.TextChanged += new EventHandler(this.setTotalPrice);
            // 
            // labLeaveTime
            // 
            this.labLeaveTime.AutoSize = true;
            this.labLeaveTime.Location = new Point(348, 56);
            this.labLeaveTime.Name = "labLeaveTime";
            this.labLeaveTime.Size = new Size(65, 12);
            this.labLeaveTime.Text = "离店时间：";
            // 
            // dtLeaveTime
            // 
            this.dtLeaveTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dtLeaveTime.Format = DateTimePickerFormat.Custom;
            this.dtLeaveTime.Location = new Point(414, 52);
            this.dtLeaveTime.Name = "dtLeaveTime";
            this.dtLeaveTime.Size = new Size(184, 21);
            this.dtLeaveTime.TabIndex = 1;
            this.dtLeaveTime.ValueChanged += new EventHandler(this.setTotalPrice);
            // 
            // labTotalPrice
            // 
            this.labTotalPrice.AutoSize = true;
            this.labTotalPrice.Location = new Point(24, 86);
            this.labTotalPrice.Name = "labTotalPrice";
            this.labTotalPrice.Size = new Size(53, 12);
            this.labTotalPrice.Text = "总 价：";
            // 
            // txtTotalPrice
            // 
            this.txtTotalPrice.Location = new Point(84, 82);
            this.txtTotalPrice.Name = "txtTotalPrice";
            this.txtTotalPrice.Size = new Size(120, 21);
            this.txtTotalPrice.TabIndex = 2;
            // 
            // labForegift
            // 
            this.labForegift.AutoSize = true;
            this.labForegift.Location = new Point(220, 86);
            this.labForegift.Name = "labForegift";
            this.labForegift.Size = new Size(53, 12);
            this.labForegift.Text = "押 金：";
            // 
            // txtForegift
            // 
            this.txtForegift.Location = new Point(272, 82);
            this.txtForegift.Name = "txtForegift";
            this.txtForegift.Size = new Size(70, 21);
            this.txtForegift.TabIndex = 3;
            // 
            // labPayType
            // 
            this.labPayType.AutoSize = true;
            this.labPayType.Location = new Point(348, 86);
            this.labPayType.Name = "labPayType";
            this.labPayType.Size = new Size(65, 12);
            this.labPayType.Text = "支付方式：";
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPayType.Items.AddRange(new object[] {
            "现金",
            "刷卡",
            "余额",
            "积分兑换"});
            this.cbPayType.Location = new Point(414, 82);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new Size(100, 20);
            this.cbPayType.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(583, 296);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存修改";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmHotelIntoEdit
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(670, 334);
            this.Controls.Add(this.gbMember);
            this.Controls.Add(this.gbInto);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmHotelIntoEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelIntoEdit";
            this.gbMember.ResumeLayout(false);
            ((ISupportInitialize)(this.dvMember)).EndInit();
            this.gbInto.ResumeLayout(false);
            this.gbInto.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
