/*
 * Registers a hotel check-in for either a member picked from a search grid or a walk-in guest, who
 * is saved as a member of type 普客 if their ID number is not already on file. Each constructor
 * stores the hotel, account, member type and optional room control, then calls loadInfo to fill
 * the room list and a default leave time; the order constructor also runs a member search by ID
 * number. Choosing a room sets the price, and a change to price or leave time recalculates the
 * total. btnSave_Click validates the inputs, resolves the guest, applies payment to balance or
 * points, and then writes the stay, the member, the room status and, for orders, the order before
 * refreshing the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;
using MiriRel.Common;
using MiriRel.DBHelper;

namespace MiriRel.Client
{
    /// <summary>
    /// 入住登记（普客/会员）
    /// </summary>
    public class frmHotelIntoAdd : Form
    {
        private IContainer components = null;
        private GroupBox gbMember;
        private TextBox txtMemberKey;
        private Button btnSearchMember;
        private Button btnMoneyAdd;
        private DataGridView dvMember;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn IDNumber;
        private DataGridViewTextBoxColumn MemberType;
        private DataGridViewTextBoxColumn MemberPoint;
        private DataGridViewTextBoxColumn MemberMoney;
        private GroupBox gbNormal;
        private Label labIDNumber;
        private TextBox txtIDNumber;
        private Label labName;
        private TextBox txtName;
        private Label labPhone;
        private TextBox txtPhone;
        private Label labSex;
        private RadioButton rbSex;
        private RadioButton rbSex1;
        private Label labAge;
        private TextBox txtAge;
        private Label labSource;
        private ComboBox cbSource;
        private GroupBox gbInto;
        private Label labRoom;
        private ComboBox cbRoom;
        private Label labRoomType;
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
        /// Its Id scopes room lists, member searches, the open-stay lookup and the config lookup.
        /// </summary>
        private HotelModel currentHotelModel;
        private AccountModel currentAccountModel;
        /// <summary>
        /// Set only by the room and order constructors; when non-null the room is fixed and
        /// refreshMain reloads this control instead of the whole room list.
        /// </summary>
        private RoomControl currentRoomControl;
        /// <summary>
        /// Null until cbRoom raises SelectedIndexChanged; btnSave_Click refuses to save while it is
        /// null.
        /// </summary>
        private RoomModel currentRoomModel;
        /// <summary>
        /// Kept in the same order as cbRoom.Items, so a combo index is also an index into this
        /// list.
        /// </summary>
        private List<RoomModel> roomList;
        /// <summary>
        /// "会员" shows the member search panel and uses member prices; any other value shows the
        /// walk-in panel and uses regular prices.
        /// </summary>
        private string memberType;
        private bool isOrder;
        /// <summary>
        /// 0 means no member chosen; set by a grid click or by the order constructor.
        /// </summary>
        private int currentMemberID = 0;
        /// <summary>
        /// bindMember reads this field rather than the text box, so callers set it before
        /// searching.
        /// </summary>
        private string key = "";

        /// <summary>
        /// Each business object is created on first use, hence the null checks before each call.
        /// </summary>
        private MemberBLL memberBLL;
        private RoomBLL roomBLL;
        private HotelIntoBLL hotelIntoBLL;
        private OrderListBLL orderListBLL;

        /// <summary>
        /// 从菜单入住，房间从空房中选择
        /// </summary>
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, string type)
        {
            // Must run before loadInfo, which writes to controls it creates.
            InitializeComponent();
            currentHotelModel = hm;
            currentAccountModel = am;
            memberType = type;
            loadInfo();
        }

        /// <summary>
        /// 从房间入住
        /// </summary>
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, RoomControl rc, string type)
        {
            InitializeComponent();
            currentHotelModel = hm;
            currentAccountModel = am;
            currentRoomControl = rc;
            memberType = type;
            loadInfo();
        }

        /// <summary>
        /// 订单入住
        /// </summary>
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, RoomControl rc, MemberModel mm, string type, bool isOrder)
        {
            InitializeComponent();
            currentHotelModel = hm;
            currentAccountModel = am;
            currentRoomControl = rc;
            memberType = type;
            this.isOrder = isOrder;
            loadInfo();
            if (mm != null)
            {
                key = mm.IDNumber;
                txtMemberKey.Text = key;
                // bindMember fills the grid for this ID number, but currentMemberID is set
                // directly because no row is clicked.
                bindMember();
                currentMemberID = mm.ID;
            }
        }

        /// <summary>
        /// 载入信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = memberType + "入住 - " + Config.SoftName + Config.SoftVersion;
            gbMember.Visible = memberType == "会员";
            gbNormal.Visible = memberType != "会员";
            // Index 0 is 现金, the first pay type added in InitializeComponent.
            cbPayType.SelectedIndex = 0;
            // Before 6 a.m. checkout defaults to 14:00 the same day, otherwise 14:00 the next day;
            // e.g. opened at 02:30 gives today 14:00, and opened at 09:00 gives tomorrow 14:00.
            if (DateTime.Now.Hour < 6)
            {
                // Formatting and reparsing keeps the date and replaces the time with 14:00:00; the
                // ValueChanged it raises reaches setTotalPrice while txtPrice is still empty, so
                // that call returns early.
                dtLeaveTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 14:00:00"));
            }
            else
            {
                dtLeaveTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 14:00:00"));
            }
            //房间：从房间打开时固定，从菜单打开时在空房中选择
            if (currentRoomControl != null)
            {
                // A one-item list keeps the index mapping used by cbRoom_SelectedIndexChanged, and
                // disabling the combo stops another room being chosen.
                roomList = new List<RoomModel>();
                roomList.Add(currentRoomControl.CurrentRoomModel);
                cbRoom.Enabled = false;
            }
            else
            {
                if (roomBLL == null)
                {
                    roomBLL = new RoomBLL();
                }
                // Only rooms whose status is 空房 are offered.
                roomList = roomBLL.GetModelList(currentHotelModel.Id, "status='空房'");
            }
            foreach (RoomModel room in roomList)
            {
                cbRoom.Items.Add(room.num);
            }
            if (cbRoom.Items.Count > 0)
            {
                // Raises SelectedIndexChanged, which sets currentRoomModel, the room type and the
                // price, and the price change then fills the total; with no rooms currentRoomModel
                // stays null.
                cbRoom.SelectedIndex = 0;
            }
        }

        #region 会员查询
        private void btnSearchMember_Click(object sender, EventArgs e)
        {
            key = txtMemberKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("请输入会员帐号（部分帐号）/电话/身份证等信息进行查询！");
                return;
            }
            bindMember();
        }

        /// <summary>
        /// 查询会员并绑定到列表（充值后也由充值窗口调用）
        /// </summary>
        public void bindMember()
        {
            DataTable dt = null;
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            // The more specific tests run first, so a key matching several rules takes the
            // earliest branch: exact ID number, exact mobile, digits matched anywhere in the
            // phone, else a general LIKE search; every branch asks for page 1 of up to 20 rows.
            if (RegRule.IsIDNumber(key))
            {
                dt = memberBLL.GetList(this.currentHotelModel.Id, "idnumber='" + key + "'", "", 1, 20).Tables[0];
            }
            else if (RegRule.IsMobile(key))
            {
                dt = memberBLL.GetList(this.currentHotelModel.Id, "phone='" + key + "'", "", 1, 20).Tables[0];
            }
            else if (RegRule.IsNumber(key))
            {
                dt = memberBLL.GetListLikePhone(this.currentHotelModel.Id, "%" + key + "%", "", 1, 20).Tables[0];
            }
            else
            {
                dt = memberBLL.GetListLike(this.currentHotelModel.Id, "%" + key + "%", "", 1, 20).Tables[0];
            }
            // With auto-generation off, only the designer columns appear, bound by their
            // DataPropertyName values (id, name, phone and so on).
            dvMember.AutoGenerateColumns = false;
            dvMember.DataSource = dt;
        }

        private void dvMember_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row give index -1 and are ignored.
            if (e.RowIndex < 0) return;
            // Cell 0 is the ID column, the first column added in InitializeComponent.
            currentMemberID = Convert.ToInt32(dvMember.Rows[e.RowIndex].Cells[0].Value);
        }

        /// <summary>
        /// 给选中的会员充值
        /// </summary>
        private void btnMoneyAdd_Click(object sender, EventArgs e)
        {
            if (currentMemberID == 0)
            {
                MessageBox.Show("请先查询出会员信息，并单击选中会员！");
                return;
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            // The recharge dialog receives a freshly loaded member; per the summary on bindMember,
            // that window calls it afterwards to refresh the grid.
            frmMemberMoneyAdd frm = new frmMemberMoneyAdd(currentAccountModel, memberBLL.GetModel(currentMemberID));
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void txtMemberKey_Enter(object sender, EventArgs e)
        {
            // While the keyword box has focus Enter runs the search; leaving it makes Enter save
            // again.
            this.AcceptButton = btnSearchMember;
        }

        private void txtMemberKey_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = btnSave;
        }
        #endregion

        #region 房间与价格
        private void cbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentRoomModel = roomList[cbRoom.SelectedIndex];
            labRoomType.Text = currentRoomModel.type;
            // Writing txtPrice raises TextChanged, which recalculates the total.
            txtPrice.Text = (memberType == "会员" ? currentRoomModel.memberprice : currentRoomModel.price).ToString();
        }

        /// <summary>
        /// 总价 = 房价 × 入住天数
        /// </summary>
        private void setTotalPrice(object sender, EventArgs e)
        {
            decimal price = 0;
            // An unparseable price leaves the previous total in place.
            if (!decimal.TryParse(txtPrice.Text.Trim(), out price))
            {
                return;
            }
            // Counts calendar days and ignores the time; e.g. leave date two days ahead at price
            // 180 gives 2 × 180 = 360, and a same-day leave gives 0, raised to 1.
            int days = (dtLeaveTime.Value.Date - DateTime.Now.Date).Days;
            if (days < 1)
            {
                days = 1;
            }
            // Only a default: the total box stays editable, and save uses whatever it then holds.
            txtTotalPrice.Text = (price * days).ToString();
        }
        #endregion

        #region 保存入住
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal price = 0;
            decimal totalPrice = 0;
            int foregift = 0;
            // Checks run in order, and the first failure shows its message and stops the save.
            if (currentRoomModel == null)
            {
                MessageBox.Show("请选择入住的房间！");
                return;
            }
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
            // The deposit must be a whole number.
            if (!int.TryParse(txtForegift.Text.Trim(), out foregift))
            {
                MessageBox.Show("押金不是一个有效的数字！");
                return;
            }
            // Compares the full date and time against now.
            if (dtLeaveTime.Value < DateTime.Now)
            {
                MessageBox.Show("离店时间不能早于进店时间！");
                return;
            }
            //客人：会员从列表选中，普客登记
            MemberModel member = memberType == "会员" ? getMember() : addToMemberList();
            if (member == null)
            {
                return;
            }
            if (hotelIntoBLL == null)
            {
                hotelIntoBLL = new HotelIntoBLL();
            }
            // Any record found for this ID number in the hotel is treated as a stay not yet
            // checked out, and blocks the check-in.
            HotelIntoModel last = hotelIntoBLL.GetLastModelByIDNumber(currentHotelModel.Id, member.IDNumber);
            if (last != null)
            {
                MessageBox.Show("此客人尚未退房，正在入住" + last.RoomNum + "房间！");
                return;
            }

            HotelIntoModel model = new HotelIntoModel();
            model.Hid = currentHotelModel.Id;
            // The stay keys the guest by ID number, while PointID holds the member's numeric ID.
            model.Mid = member.IDNumber;
            model.RoomNum = currentRoomModel.num;
            model.IntoTime = DateTime.Now;
            model.LeaveTime = dtLeaveTime.Value;
            model.PayType = cbPayType.Text;
            model.Price = price;
            model.TotalPrice = totalPrice;
            model.Foregift = foregift;
            model.PointID = member.ID;

            //支付：余额扣款，积分兑换扣积分，其它方式累计积分
            SysConfigModel config = new SysConfigBLL().GetModel(currentHotelModel.Id);
            // A hotel without a config row falls back to a default SysConfigModel.
            if (config == null)
            {
                config = new SysConfigModel();
            }
            // Balance payment deducts the total, points exchange deducts the fixed pointtoservice
            // cost and records it on the stay, and any other method earns floor(total ×
            // moneytopoint) points; e.g. total 359.5 at rate 1 earns 359. These changes stay in
            // memory until memberBLL.Update.
            if (model.PayType == "余额")
            {
                if (member.Money < totalPrice)
                {
                    MessageBox.Show("会员余额不足！当前余额：" + member.Money);
                    return;
                }
                member.Money -= totalPrice;
            }
            else if (model.PayType == "积分兑换")
            {
                int point = Convert.ToInt32(config.pointtoservice);
                if (member.Point < point)
                {
                    MessageBox.Show("会员积分不足！兑换需要" + point + "积分，当前积分：" + member.Point);
                    return;
                }
                member.Point -= point;
                model.Point = point;
            }
            else
            {
                member.Point += Convert.ToInt32(Math.Floor(totalPrice * config.moneytopoint.Value));
            }

            // The writes run as separate calls in this order; an exception from any of them shows
            // its message and leaves the form open.
            try
            {
                hotelIntoBLL.Add(model);
                // memberBLL is non-null here because getMember and addToMemberList both create it.
                memberBLL.Update(member);
                if (roomBLL == null)
                {
                    roomBLL = new RoomBLL();
                }
                currentRoomModel.status = "入住";
                roomBLL.Update(currentRoomModel);
                if (isOrder)
                {
                    if (orderListBLL == null)
                    {
                        orderListBLL = new OrderListBLL();
                    }
                    // The order is looked up by room number.
                    OrderListModel order = orderListBLL.GetModel(currentRoomModel.num);
                    if (order != null)
                    {
                        order.Status = "已处理";
                        orderListBLL.Update(order);
                    }
                }
                MessageBox.Show("入住成功！");
                refreshMain();
                // Setting DialogResult closes the form when it is shown as a dialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("入住登记失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 列表中选中的会员
        /// </summary>
        private MemberModel getMember()
        {
            if (currentMemberID == 0)
            {
                MessageBox.Show("请先查询出会员信息，并单击选中会员！");
                return null;
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            // Reloads the member from storage so the balance and points used for payment are
            // current.
            return memberBLL.GetModel(currentMemberID);
        }

        /// <summary>
        /// 登记普客（已登记的直接取出）
        /// </summary>
        private MemberModel addToMemberList()
        {
            string num = txtIDNumber.Text.Trim();
            string name = txtName.Text.Trim();
            string phone = txtPhone.Text.Trim();
            string sex = rbSex.Checked ? "男" : "女";
            string aStr = txtAge.Text.Trim();
            int age = 0;
            string source = cbSource.Text.Trim();
            // Required fields are checked first, then the ID number and mobile formats, then the
            // age.
            if (num == "")
            {
                MessageBox.Show("会员身份证信息不能为空！");
                return null;
            }
            if (name == "")
            {
                MessageBox.Show("会员名字不能为空！");
                return null;
            }
            if (phone == "")
            {
                MessageBox.Show("会员电话不能为空！");
                return null;
            }
            if (source == "")
            {
                MessageBox.Show("会员来源不能为空！");
                return null;
            }
            if (!RegRule.IsIDNumber(num))
            {
                MessageBox.Show("不是一个有效的身份证号！");
                return null;
            }
            if (!RegRule.IsMobile(phone))
            {
                MessageBox.Show("不是一个有效的电话号码！");
                return null;
            }
            if (!int.TryParse(aStr, out age))
            {
                MessageBox.Show("会员年龄不是一个有效的数字！");
                return null;
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            try
            {
                // A guest whose ID number already exists in this hotel is reused as stored; the
                // typed name, phone and other fields are not written back.
                if (!memberBLL.Exists(currentHotelModel.Id, num))
                {
                    MemberModel model = new MemberModel();
                    model.IDNumber = num;
                    model.Phone = phone;
                    model.Name = name;
                    model.Hid = currentHotelModel.Id;
                    model.Sex = sex;
                    model.Age = age;
                    // The password is the MD5 of the last six characters of the phone; Math.Max
                    // keeps Substring in range for shorter input.
                    model.Password = DESEncrypt.MD5(phone.Substring(Math.Max(0, phone.Length - 6)));
                    model.Type = "普客";
                    model.Source = source;
                    memberBLL.Add(model);
                }
                // Reloading after Add returns the stored member, including its ID.
                return memberBLL.GetModel(currentHotelModel.Id, num);
            }
            catch (Exception err)
            {
                MessageBox.Show("查询会员信息失败！" + err.Message);
                return null;
            }
        }

        /// <summary>
        /// 刷新房间或房间列表，以及主窗口的统计
        /// </summary>
        private void refreshMain()
        {
            // The main window is found through the room control's form when there is one,
            // otherwise through this form's owner.
            frmMain main = (currentRoomControl != null ? currentRoomControl.FindForm() : this.Owner) as frmMain;
            if (currentRoomControl != null)
            {
                currentRoomControl.loadInfo();
            }
            else if (main != null)
            {
                main.showRoom();
            }
            if (main != null)
            {
                main.showInfo();
            }
        }
        #endregion

        /// <summary>
        /// 输入身份证号码后自动完成性别选择和年龄填写
        /// </summary>
        private void txtIDNumber_Leave(object sender, EventArgs e)
        {
            string num = txtIDNumber.Text.Trim();
            if (RegRule.IsIDNumber(num))
            {
                // In an 18-digit resident ID, characters 7–10 are the birth year and character 17
                // is odd for men and even for women; age is the current year minus the birth year,
                // ignoring month and day.
                int year = int.Parse(num.Substring(6, 4));
                int sex = int.Parse(num.Substring(16, 1));
                // Overwrites any age or sex the user already entered.
                txtAge.Text = (DateTime.Now.Year - year).ToString();
                if (sex % 2 == 1)
                {
                    rbSex.Checked = true;
                }
                else
                {
                    rbSex1.Checked = true;
                }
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
        /// gbMember and gbNormal share the same location and size, and loadInfo shows only one of
        /// them; txtPrice.TextChanged and dtLeaveTime.ValueChanged both go to setTotalPrice.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMember = new GroupBox();
            this.txtMemberKey = new TextBox();
            this.btnSearchMember = new Button();
            this.btnMoneyAdd = new Button();
            this.dvMember = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.IDNumber = new DataGridViewTextBoxColumn();
            this.MemberType = new DataGridViewTextBoxColumn();
            this.MemberPoint = new DataGridViewTextBoxColumn();
            this.MemberMoney = new DataGridViewTextBoxColumn();
            this.gbNormal = new GroupBox();
            this.labIDNumber = new Label();
            this.txtIDNumber = new TextBox();
            this.labName = new Label();
            this.txtName = new TextBox();
            this.labPhone = new Label();
            this.txtPhone = new TextBox();
            this.labSex = new Label();
            this.rbSex = new RadioButton();
            this.rbSex1 = new RadioButton();
            this.labAge = new Label();
            this.txtAge = new TextBox();
            this.labSource = new Label();
            this.cbSource = new ComboBox();
            this.gbInto = new GroupBox();
            this.labRoom = new Label();
            this.cbRoom = new ComboBox();
            this.labRoomType = new Label();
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
            this.gbNormal.SuspendLayout();
            this.gbInto.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMember
            // 
            this.gbMember.Controls.Add(this.txtMemberKey);
            this.gbMember.Controls.Add(this.btnSearchMember);
            this.gbMember.Controls.Add(this.btnMoneyAdd);
            this.gbMember.Controls.Add(this.dvMember);
            this.gbMember.Location = new Point(11, 10);
            this.gbMember.Name = "gbMember";
            this.gbMember.Size = new Size(647, 230);
            this.gbMember.TabIndex = 0;
            this.gbMember.TabStop = false;
            this.gbMember.Text = "会员/老客户";
            // 
            // txtMemberKey
            // 
            this.txtMemberKey.Location = new Point(15, 20);
            this.txtMemberKey.Name = "txtMemberKey";
            this.txtMemberKey.Size = new Size(210, 21);
            this.txtMemberKey.TabIndex = 0;
            this.txtMemberKey.Enter += new EventHandler(this.txtMemberKey_Enter);
            this.txtMemberKey.Leave += new EventHandler(this.txtMemberKey_Leave);
            // 
            // btnSearchMember
            // 
            this.btnSearchMember.Location = new Point(230, 18);
            this.btnSearchMember.Name = "btnSearchMember";
            this.btnSearchMember.Size = new Size(47, 25);
            this.btnSearchMember.TabIndex = 1;
            this.btnSearchMember.Text = "查询";
            this.btnSearchMember.UseVisualStyleBackColor = true;
            this.btnSearchMember.Click += new EventHandler(this.btnSearchMember_Click);
            // 
            // btnMoneyAdd
            // 
            this.btnMoneyAdd.Location = new Point(285, 18);
            this.btnMoneyAdd.Name = "btnMoneyAdd";
            this.btnMoneyAdd.Size = new Size(75, 25);
            this.btnMoneyAdd.TabIndex = 2;
            this.btnMoneyAdd.Text = "会员充值";
            this.btnMoneyAdd.UseVisualStyleBackColor = true;
            this.btnMoneyAdd.Click += new EventHandler(this.btnMoneyAdd_Click);
            // 
            // dvMember
            // 
            this.dvMember.AllowUserToAddRows = false;
            this.dvMember.AllowUserToDeleteRows = false;
            this.dvMember.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvMember.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.MemberName,
            this.Phone,
            this.IDNumber,
            this.MemberType,
            this.MemberPoint,
            this.MemberMoney});
            this.dvMember.Location = new Point(8, 50);
            this.dvMember.MultiSelect = false;
            this.dvMember.Name = "dvMember";
            this.dvMember.ReadOnly = true;
            this.dvMember.RowHeadersVisible = false;
            this.dvMember.RowTemplate.Height = 23;
            this.dvMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvMember.Size = new Size(630, 170);
            this.dvMember.TabIndex = 3;
            this.dvMember.CellClick += new DataGridViewCellEventHandler(this.dvMember_CellClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "id";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 40;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "name";
            this.MemberName.HeaderText = "会员名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 90;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "phone";
            this.Phone.HeaderText = "会员电话";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 90;
            // 
            // IDNumber
            // 
            this.IDNumber.DataPropertyName = "idnumber";
            this.IDNumber.HeaderText = "会员身份证";
            this.IDNumber.Name = "IDNumber";
            this.IDNumber.ReadOnly = true;
            this.IDNumber.Width = 160;
            // 
            // MemberType
            // 
            this.MemberType.DataPropertyName = "type";
            this.MemberType.HeaderText = "级别";
            this.MemberType.Name = "MemberType";
            this.MemberType.ReadOnly = true;
            this.MemberType.Width = 60;
            // 
            // MemberPoint
            // 
            this.MemberPoint.DataPropertyName = "point";
            this.MemberPoint.HeaderText = "积分";
            this.MemberPoint.Name = "MemberPoint";
            this.MemberPoint.ReadOnly = true;
            this.MemberPoint.Width = 80;
            // 
            // MemberMoney
            // 
            this.MemberMoney.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MemberMoney.DataPropertyName = "money";
            this.MemberMoney.HeaderText = "余额";
            this.MemberMoney.Name = "MemberMoney";
            this.MemberMoney.ReadOnly = true;
            // 
            // gbNormal
            // 
            this.gbNormal.Controls.Add(this.labIDNumber);
            this.gbNormal.Controls.Add(this.txtIDNumber);
            this.gbNormal.Controls.Add(this.labName);
            this.gbNormal.Controls.Add(this.txtName);
            this.gbNormal.Controls.Add(this.labPhone);
            this.gbNormal.Controls.Add(this.txtPhone);
            this.gbNormal.Controls.Add(this.labSex);
            this.gbNormal.Controls.Add(this.rbSex);
            this.gbNormal.Controls.Add(this.rbSex1);
            this.gbNormal.Controls.Add(this.labAge);
            this.gbNormal.Controls.Add(this.txtAge);
            this.gbNormal.Controls.Add(this.labSource);
            this.gbNormal.Controls.Add(this.cbSource);
            this.gbNormal.Location = new Point(11, 10);
            this.gbNormal.Name = "gbNormal";
            this.gbNormal.Size = new Size(647, 230);
            this.gbNormal.TabIndex = 0;
            this.gbNormal.TabStop = false;
            this.gbNormal.Text = "普客信息";
            // 
            // labIDNumber
            // 
            this.labIDNumber.AutoSize = true;
            this.labIDNumber.Location = new Point(18, 38);
            this.labIDNumber.Name = "labIDNumber";
            this.labIDNumber.Size = new Size(53, 12);
            this.labIDNumber.Text = "身份证：";
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtIDNumber.ForeColor = Color.Red;
            this.txtIDNumber.Location = new Point(72, 25);
            this.txtIDNumber.MaxLength = 18;
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new Size(279, 41);
            this.txtIDNumber.TabIndex = 1;
            this.txtIDNumber.Leave += new EventHandler(this.txtIDNumber_Leave);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(24, 84);
            this.labName.Name = "labName";
            this.labName.Size = new Size(47, 12);
            this.labName.Text = "姓 名：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(72, 80);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(111, 21);
            this.txtName.TabIndex = 2;
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.Location = new Point(18, 120);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new Size(53, 12);
            this.labPhone.Text = "手机号：";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new Point(72, 116);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(111, 21);
            this.txtPhone.TabIndex = 3;
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new Point(226, 84);
            this.labSex.Name = "labSex";
            this.labSex.Size = new Size(47, 12);
            this.labSex.Text = "性 别：";
            // 
            // rbSex
            // 
            this.rbSex.AutoSize = true;
            this.rbSex.Checked = true;
            this.rbSex.Location = new Point(275, 82);
            this.rbSex.Name = "rbSex";
            this.rbSex.Size = new Size(35, 16);
            this.rbSex.TabIndex = 4;
            this.rbSex.TabStop = true;
            this.rbSex.Text = "男";
            this.rbSex.UseVisualStyleBackColor = true;
            // 
            // rbSex1
            // 
            this.rbSex1.AutoSize = true;
            this.rbSex1.Location = new Point(313, 82);
            this.rbSex1.Name = "rbSex1";
            this.rbSex1.Size = new Size(35, 16);
            this.rbSex1.TabIndex = 5;
            this.rbSex1.Text = "女";
            this.rbSex1.UseVisualStyleBackColor = true;
            // 
            // labAge
            // 
            this.labAge.AutoSize = true;
            this.labAge.Location = new Point(226, 120);
            this.labAge.Name = "labAge";
            this.labAge.Size = new Size(47, 12);
            this.labAge.Text = "年 龄：";
            // 
            // txtAge
            // 
            this.txtAge.Location = new Point(275, 116);
            this.txtAge.MaxLength = 3;
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new Size(39, 21);
            this.txtAge.TabIndex = 6;
            // 
            // labSource
            // 
            this.labSource.AutoSize = true;
            this.labSource.Location = new Point(30, 156);
            this.labSource.Name = "labSource";
            this.labSource.Size = new Size(41, 12);
            this.labSource.Text = "来源：";
            // 
            // cbSource
            // 
            this.cbSource.FormattingEnabled = true;
            this.cbSource.Items.AddRange(new object[] {
            "",
            "散客",
            "协议单位",
            "去哪儿",
            "携程",
            "美团",
            "阿里",
            "其它网络中介",
            "朋友介绍"});
            this.cbSource.Location = new Point(72, 152);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new Size(111, 20);
            this.cbSource.TabIndex = 7;
            // 
            // gbInto
            // 
            this.gbInto.Controls.Add(this.labRoom);
            this.gbInto.Controls.Add(this.cbRoom);
            this.gbInto.Controls.Add(this.labRoomType);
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
            this.gbInto.Location = new Point(11, 246);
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
            // cbRoom
            // 
            this.cbRoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRoom.Location = new Point(84, 22);
            this.cbRoom.Name = "cbRoom";
            this.cbRoom.Size = new Size(120, 20);
            this.cbRoom.TabIndex = 0;
            this.cbRoom.SelectedIndexChanged += new EventHandler(this.cbRoom_SelectedIndexChanged);
            // 
            // labRoomType
            // 
            this.labRoomType.AutoSize = true;
            this.labRoomType.Location = new Point(220, 26);
            this.labRoomType.Name = "labRoomType";
            this.labRoomType.Size = new Size(29, 12);
            this.labRoomType.Text = "房型";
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
            this.txtPrice.TabIndex = 1;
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
            this.dtLeaveTime.TabIndex = 2;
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
            this.txtTotalPrice.TabIndex = 3;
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
            this.txtForegift.TabIndex = 4;
            this.txtForegift.Text = "0";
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
            this.cbPayType.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(583, 376);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确认入住";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmHotelIntoAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(670, 414);
            this.Controls.Add(this.gbMember);
            this.Controls.Add(this.gbNormal);
            this.Controls.Add(this.gbInto);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmHotelIntoAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelIntoAdd";
            this.gbMember.ResumeLayout(false);
            this.gbMember.PerformLayout();
            ((ISupportInitialize)(this.dvMember)).EndInit();
            this.gbNormal.ResumeLayout(false);
            this.gbNormal.PerformLayout();
            this.gbInto.ResumeLayout(false);
            this.gbInto.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
