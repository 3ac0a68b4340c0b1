/*
 * Displays one hotel room as a tile: room number, status and type, plus price, deposit, guest
 * names and guest source for occupied rooms, or the booker for reserved rooms. The status string
 * decides the background image and which of four context menus is attached, and every menu handler
 * works from that attached menu. Handlers change the room's status through RoomBLL, open check-in,
 * order or edit dialogs that receive this control, and then ask the owning frmMain to refresh its
 * summary. The business-logic objects are created on first use and reused after that. loadInfo
 * must run again whenever currentModel changes so that the labels and menu follow it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;

namespace MiriRel.Client
{
    /// <summary>
    /// 房间控件(显示各种房间)
    /// </summary>
    public partial class RoomControl : UserControl
    {
        /// <summary>
        /// 当前显示的房间
        /// </summary>
        private RoomModel currentModel;

        /// <summary>
        /// Setting this only replaces the model; the labels, image and menu keep showing the old
        /// room until loadInfo is called.
        /// </summary>
        public RoomModel CurrentRoomModel { get { return currentModel; } set { currentModel = value; }}

        /// <summary>
        /// 当前酒店信息
        /// </summary>
        private HotelModel currentHotel;

        /// <summary>
        /// 当前操作员
        /// </summary>
        private AccountModel currentAccount;

        /// <summary>
        /// 房间操作类
        /// </summary>
        private RoomBLL roomBLL;
        /// <summary>
        /// These three, like roomBLL, stay null until a handler or loadInfo first needs one, and
        /// that handler creates it.
        /// </summary>
        private HotelIntoBLL hotelIntoBLL;
        private MemberBLL memberBLL;
        private OrderListBLL orderListBLL;

        /// <summary>
        /// 父窗口
        /// </summary>
        private Form owner;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="model">房间</param>
        /// <param name="hotel">酒店</param>
        /// <param name="am">操作员</param>
        /// <param name="_owner">父窗口</param>
        public RoomControl(RoomModel model, HotelModel hotel, AccountModel am, Form _owner)
        {
            // Must run first, because loadInfo writes to the labels and menus that
            // InitializeComponent creates.
            InitializeComponent();
            this.currentModel = model;
            this.currentHotel = hotel;
            this.currentAccount = am;
            this.owner = _owner;
            loadInfo();
        }

        /// <summary>
        /// Fills the labels from currentModel according to its status, then calls SetRoomStatus to
        /// set the image and menu. For a reserved room only the member label is rewritten, so the
        /// price, deposit and source labels keep their earlier text. For a status not matched here,
        /// only the number, state and type labels change.
        /// </summary>
        public void loadInfo()
        {
            labNum.Text = currentModel.num;
            labState.Text = currentModel.status;
            labType.Text = currentModel.type;

            if (currentModel.status == "入住")
            {
                if (hotelIntoBLL == null)
                    hotelIntoBLL = new HotelIntoBLL();
                // Takes the most recent check-in record for this hotel and room number. The price,
                // deposit and guest labels come from this record.
                HotelIntoModel hotelIntoModel = hotelIntoBLL.GetLastModel(currentHotel.Id, currentModel.num);
                // The price label depends on the payment type. With 积分兑换 and Point 200 it reads
                // "200积分兑换". With 余额 and Price 180 it reads "180余额支付". Any other type shows the
                // price followed by the type text unchanged.
                if (hotelIntoModel.PayType == "积分兑换")
                    labStagePrice.Text = hotelIntoModel.Point.ToString() + "积分兑换";
                else if (hotelIntoModel.PayType == "余额")
                    labStagePrice.Text = hotelIntoModel.Price.ToString() + "余额支付";
                else
                    labStagePrice.Text = hotelIntoModel.Price.ToString() + hotelIntoModel.PayType;
                labForegift.Text = hotelIntoModel.Foregift.ToString();
                // Mid lists member ids separated by semicolons. "12;15" gives two lookups, and the
                // names are joined as "A,B". Ids that return no member are skipped silently.
                string[] mids = hotelIntoModel.Mid.Split(';');
                if (memberBLL == null)
                    memberBLL = new MemberBLL();
                MemberModel firstMember = null;
                string names = "";
                MemberModel memberModel;
                foreach (string mid in mids)
                {
                    memberModel = memberBLL.GetModel(currentHotel.Id, mid);
                    if (memberModel != null)
                    {
                        if (firstMember == null)
                            firstMember = memberModel;
                        if (names == "")
                            names = memberModel.Name;
                        else
                            names = names + "," + memberModel.Name;
                    }
                }
                labMember.Text = names;
                // The source comes from the first member that was found. A 会员-type member shows
                // 会员; any other shows its Source. If no member was found, labSource keeps its
                // previous text.
                if (firstMember != null)
                {
                    if (firstMember.Type == "会员")
                        labSource.Text = "会员";
                    else
                        labSource.Text = firstMember.Source;
                }

            }
            else if (currentModel.status == "脏房")
            {
                // Resets every occupant field to a placeholder and the deposit to 0, so details
                // from an earlier check-in don't stay on screen after the state changes.
                labStagePrice.Text = "暂无";
                labSource.Text = "暂无";
                labState.Text = "脏房";
                labMember.Text = "暂无";
                labForegift.Text = "0";
            }
            else if (currentModel.status == "空房")
            {
                labStagePrice.Text = "暂无";
                labSource.Text = "暂无";
                labState.Text = "空房";
                labMember.Text = "暂无";
                labForegift.Text = "0";
            }
            else if (currentModel.status == "预订")
            {
                if (orderListBLL == null)
                    orderListBLL = new OrderListBLL();
                // Reads the latest order for this room number and loads the member by the order's
                // Mid converted to an int. The label shows the phone and name run together, with
                // no separator.
                OrderListModel orderListModel = orderListBLL.GetLastModel(currentModel.num);

                if (memberBLL == null)
                    memberBLL = new MemberBLL();
                MemberModel memberModel = memberBLL.GetModel(Convert.ToInt32(orderListModel.Mid));

                labMember.Text = string.Format("{0}{1}", memberModel.Phone, memberModel.Name);

            }
            // Also writes the status back into currentModel.
            SetRoomStatus(currentModel.status);
        }

        /// <summary>
        /// 设置房间状态
        /// </summary>
        /// <param name="status"></param>
        private void SetRoomStatus(string status)
        {
            // Picks the background and context menu for a status. An unknown status gets the
            // empty-room image and menu, but the unknown string is still stored in currentModel.
            switch (status)
            {
                case "空房":
                    this.BackgroundImage = Properties.Resources.空房;
                    // For a front-desk account, the separator, edit and delete items are taken out
                    // of cmsEmpty by their Name keys. The menu is reused on every call, so the
                    // removal lasts for the whole life of this control.
                    if (this.currentAccount.Type == "酒店前台")
                    {
                        this.cmsEmpty.Items.Remove(cmsEmpty.Items["toolStripMenuItem1"]);
                        this.cmsEmpty.Items.Remove(cmsEmpty.Items["编辑ToolStripMenuItem"]);
                        this.cmsEmpty.Items.Remove(cmsEmpty.Items["删除ToolStripMenuItem"]);
                    };
                    this.ContextMenuStrip = cmsEmpty;
                    break;
                case "入住":
                    this.BackgroundImage = Properties.Resources.入住;
                    this.ContextMenuStrip = cmsInto;
                    break;
                case "脏房":
                    this.BackgroundImage = Properties.Resources.脏房;
                    this.ContextMenuStrip = cmsDirty;
                    break;
                case "预订":
                    this.BackgroundImage = Properties.Resources.预订;
                    this.ContextMenuStrip = cmsOrder;
                    break;
                default:
                    this.BackgroundImage = Properties.Resources.空房;
                    this.ContextMenuStrip = cmsEmpty;
                    break;
            }
            currentModel.status = status;
        }

        /// <summary>
        /// 已打扫干净的触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 已打扫干净ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves the old status and sets 空房 before Update, so the saved record carries the new
            // status. If Update throws, the old status is put back. The final SetRoomStatus then
            // applies whichever status stands, so the menu becomes cmsEmpty on success and stays
            // cmsDirty on failure.
            if (roomBLL == null)
                roomBLL = new RoomBLL();
            string status = currentModel.status;
            currentModel.status = "空房";
            try
            {
                roomBLL.Update(currentModel);
                labState.Text = currentModel.status;
                this.BackgroundImage = Properties.Resources.空房;
                setParentFormStatus();
            }
            catch (Exception ex)
            {
                currentModel.status = status;
                MessageBox.Show("设置房间状态失败！" + ex.Message);
            }
            SetRoomStatus(currentModel.status);
        }

        /// <summary>
        /// 标记为脏房的触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 标记为脏房ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the cleaned handler, in the opposite direction. It runs from
            // cmsEmpty and, on success, attaches cmsDirty through the final SetRoomStatus.
            if (roomBLL == null)
                roomBLL = new RoomBLL();
            string status = currentModel.status;
            currentModel.status = "脏房";
            try
            {
                roomBLL.Update(currentModel);
                labState.Text = currentModel.status;
                this.BackgroundImage = Properties.Resources.脏房;
                setParentFormStatus();
            }
            catch (Exception ex)
            {
                currentModel.status = status;
                MessageBox.Show("设置房间状态失败！" + ex.Message);
            }
            SetRoomStatus(currentModel.status);
        }

        /// <summary>
        /// 房间预订触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 房间预订ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The order form gets this control and is shown modally over the owner form, not over
            // this tile.
            frmOrderListAdd frm = new frmOrderListAdd(currentAccount, currentHotel, this);
            frm.ShowDialog(this.owner);
        }

        /// <summary>
        /// 退房
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退房ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The box offers only Yes and No, so any answer that is not No goes on to exitRoom.
            DialogResult dr = MessageBox.Show("确定客人已结清相关费用并退房？","系统提示",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
                return;
            exitRoom();
        }

        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the delete, frmMain's roomNum is cleared and showRoom rebuilds the room tiles,
            // then showInfo refreshes the summary. An exception from any step inside the try,
            // including the refresh calls after a successful delete, is reported with the same
            // delete-failed message.
            DialogResult dr = MessageBox.Show("确定要删除此房间？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
                return;
            if (roomBLL == null)
                roomBLL = new RoomBLL();
            try
            {
                roomBLL.Delete(currentModel.id);
                if (this.owner != null && this.owner is frmMain)
                {
                    (this.owner as frmMain).roomNum = "";
                    (this.owner as frmMain).showRoom();
                }
                setParentFormStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除房间信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 编辑房间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other dialogs, this one is owned by the control itself rather than by the
            // owner form.
            frmRoomEdit frm = new frmRoomEdit(currentModel, currentHotel, this.currentAccount);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 订单入住
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 订单入住ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (orderListBLL == null)
                orderListBLL = new OrderListBLL();

            // Looks up the order with GetModel by room number, whereas loadInfo and the
            // cancel-booking handler use GetLastModel.
            OrderListModel orderListModel = orderListBLL.GetModel(currentModel.num);

            if (memberBLL == null)
                memberBLL = new MemberBLL();

            MemberModel memberModel = memberBLL.GetModel(Convert.ToInt32(orderListModel.Mid));

            // Opens the check-in form preloaded with the order's member, with guest kind 会员 and
            // the extra flag set to true.
            frmHotelIntoAdd frm = new frmHotelIntoAdd(currentHotel, currentAccount, this, memberModel, "会员", true);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 退订
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退订ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要退订？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            if (orderListBLL == null)
                orderListBLL = new OrderListBLL();
            // Marks the latest order for this room as 无效. It then re-reads the room by id, so the
            // tile shows whatever status the store now holds instead of a locally chosen one.
            OrderListModel model = orderListBLL.GetLastModel(currentModel.num);
            model.Status = "无效";
            orderListBLL.Update(model);
            if (roomBLL == null)
                roomBLL = new RoomBLL();
            currentModel = roomBLL.GetModel(currentModel.id);
            loadInfo();
            (this.owner as frmMain).showInfo();
        }

        /// <summary>
        /// 会员/老客户入住
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 会员入住ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The guard matters because the default case of SetRoomStatus also attaches cmsEmpty
            // to rooms whose status is not 空房. For those rooms this item does nothing.
            if (currentModel.status == "空房")
            {
                frmHotelIntoAdd frm = new frmHotelIntoAdd(currentHotel, currentAccount, this, "会员");
                frm.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// 普客入住
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 普客入住ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentModel.status == "空房")
            {
                frmHotelIntoAdd frm = new frmHotelIntoAdd(currentHotel, currentAccount, this, "普客");
                frm.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// 修改入住信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改入住信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The edit form receives this control, so it can reach CurrentRoomModel and call
            // loadInfo.
            frmHotelIntoEdit frm = new frmHotelIntoEdit(currentHotel, currentAccount, this);
            frm.ShowDialog(this.owner);
        }

        /// <summary>
        /// 继住
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 继住ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要续住？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            if (hotelIntoBLL == null)
                hotelIntoBLL = new HotelIntoBLL();
            // Closes the current stay by setting its leave time to now and saving it. The same
            // object is then reused as a new record, so the Update has to come before IntoTime and
            // LeaveTime are changed.
            HotelIntoModel hotelIntoModel = hotelIntoBLL.GetLastModel(currentHotel.Id, currentModel.num);
            hotelIntoModel.LeaveTime = DateTime.Now;
            hotelIntoBLL.Update(hotelIntoModel);
            hotelIntoModel.IntoTime = DateTime.Now;
            // The new stay ends at 14:00:00 on the next calendar day. For example, a renewal at
            // 20:30 gives the next day at 14:00, and one at 09:00 also gives the next day at
            // 14:00.
            hotelIntoModel.LeaveTime = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 14:00:00"));
            hotelIntoBLL.Add(hotelIntoModel);

            frmHotelIntoEdit frm = new frmHotelIntoEdit(currentHotel, currentAccount, this);
            frm.ShowDialog(this.owner);
        }

        /// <summary>
        /// A double-click on an empty room starts a regular-guest check-in, and one on an occupied
        /// room opens the check-in editor. Every other status ignores the double-click.
        /// </summary>
        private void RoomControl_DoubleClick(object sender, EventArgs e)
        {
            if (currentModel.status == "空房")
            {
                frmHotelIntoAdd frm = new frmHotelIntoAdd(currentHotel, currentAccount, this, "普客");
                frm.ShowDialog(this.owner);
            }
            else if (currentModel.status == "入住")
            {
                frmHotelIntoEdit frm = new frmHotelIntoEdit(currentHotel, currentAccount, this);
                frm.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// Refreshes the summary only when the owner is a frmMain; a null owner or another form
        /// type is skipped.
        /// </summary>
        private void setParentFormStatus()
        {
            if (this.owner != null && this.owner is frmMain)
            {
                (this.owner as frmMain).showInfo();
            }
        }

        /// <summary>
        /// The status is set to 脏房 in memory first, so the later room Update saves it. On any
        /// failure only that in-memory status is restored; store calls that already finished stay
        /// as they are.
        /// </summary>
        private void exitRoom()
        {
            if (roomBLL == null)
                roomBLL = new RoomBLL();
            string status = currentModel.status;
            currentModel.status = "脏房";
            try
            {
                if (hotelIntoBLL == null)
                    hotelIntoBLL = new HotelIntoBLL();
                // The hotel id, room number and the current time are passed to HotelIntoBLL.Delete
                // before the latest remaining record is read.
                hotelIntoBLL.Delete(currentHotel.Id, currentModel.num, DateTime.Now);
                HotelIntoModel hotelIntoModel = hotelIntoBLL.GetLastModel(currentHotel.Id, currentModel.num);
                // If no check-in record remains, the room record is not updated and the method
                // stops after a message.
                if (hotelIntoModel != null)
                {
                    hotelIntoModel.LeaveTime = DateTime.Now;
                    hotelIntoBLL.Update(hotelIntoModel);
                }
                else
                {
                    currentModel.status = status;
                    MessageBox.Show("无法读取入住信息！");
                    return;
                }
                roomBLL.Update(currentModel);
                // loadInfo re-renders the tile from the stored status, which switches the menu to
                // cmsDirty and clears the occupant labels.
                loadInfo();
                setParentFormStatus();
            }
            catch (Exception ex)
            {
                currentModel.status = status;
                MessageBox.Show("退房操作失败！" + ex.Message);
            }
        }
    }
}
