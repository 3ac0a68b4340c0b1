/*
 * These tests drive the client's check-in, stay-edit, reservation and order forms by calling their
 * event handlers through Ui, or through reflection in Save. They then read the database back
 * through the BLL classes to see what each handler wrote. Helpers create rooms, stays and orders
 * directly through the BLLs, and fill in or pick guests the way a clerk would. Handlers that open
 * modal dialogs run inside WithDialogs, whose timer hands each new dialog to the test and then
 * cancels it so the handler can return. Results are checked both through the messages a handler
 * shows and through the labels of frmMain and its RoomControls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class HotelIntoTests : TestBase
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own BLL objects.
        /// </summary>
        private readonly HotelIntoBLL intoBLL = new HotelIntoBLL();
        private readonly MemberBLL memberBLL = new MemberBLL();
        private readonly RoomBLL roomBLL = new RoomBLL();
        private readonly OrderListBLL orderBLL = new OrderListBLL();

        /// <summary>A room with a number no other hotel uses (OrderListBLL looks orders up by number alone).</summary>
        private RoomModel NewRoom(string status = "空房")
        {
            // Format N has no hyphens, so the room number is R followed by eight hex digits.
            return AddRoom("R" + Guid.NewGuid().ToString("N").Substring(0, 8), status);
        }

        /// <summary>A stay that has not ended, with the room set 入住.</summary>
        private HotelIntoModel Stay(RoomModel room, MemberModel m, DateTime? into = null)
        {
            // The stay is written straight to the database. It started an hour ago (unless into is
            // given) and ends a day from now, so it is current when a form reads it. Price and
            // total are 200 and the deposit is 50.
            intoBLL.Add(new HotelIntoModel { Hid = Hotel.Id, Mid = m.IDNumber, RoomNum = room.num, IntoTime = into ?? DateTime.Now.AddHours(-1), LeaveTime = DateTime.Now.AddDays(1), PayType = "现金", Price = 200, TotalPrice = 200, Foregift = 50, PointID = m.ID });
            // The room row is set to 入住 here, the status check-in through the form leaves, as the
            // first test checks.
            room.status = "入住";
            roomBLL.Update(room);
            // Read back so the returned model has the id the database gave it.
            return intoBLL.GetLastModel(Hotel.Id, room.num);
        }

        private OrderListModel Order(RoomModel room, MemberModel m, DateTime into)
        {
            orderBLL.Add(new OrderListModel { Hid = Hotel.Id, Mid = m.ID, Rid = room.id, IntoTime = into, LeaveTime = into.AddDays(1), Status = "未处理" });
            // Read back by room number. The room's unique number means this returns the order just
            // added.
            return orderBLL.GetLastModel(room.num);
        }

        private frmMain NewMain()
        {
            frmMain main = new frmMain(Admin);
            // The form is not shown, so its load handler is run explicitly before GetRoomControl
            // or the room counters are read.
            Ui.Click(main, "frmMain_Load");
            return main;
        }

        private static void FillGuest(Form f, string idNumber, string phone)
        {
            // Only the ID number and phone vary. Name, age and source are fixed.
            Ui.Set(f, "txtIDNumber", idNumber);
            Ui.Set(f, "txtName", "王五");
            Ui.Set(f, "txtPhone", phone);
            Ui.Set(f, "txtAge", "30");
            Ui.Set(f, "cbSource", "携程");
        }

        /// <summary>Searches a member in the form's grid and picks the first row, as the clerk does.</summary>
        private static void PickMember(Form f, string key)
        {
            Ui.Set(f, "txtMemberKey", key);
            Ui.Click(f, "btnSearchMember_Click");
            DataGridView dv = Ui.Get<DataGridView>(f, "dvMember");
            dv.Rows[0].Selected = true;
            // Row 0 is selected and then the cell-click handler runs for cell (0,0), the same
            // order a clerk's click produces.
            Ui.Click(f, "dvMember_CellClick", e: new DataGridViewCellEventArgs(0, 0));
        }

        private static void SetPayType(Form f, string payType)
        {
            ComboBox cb = Ui.Get<ComboBox>(f, "cbPayType");
            // The pay type is chosen by its index in the list. Text that is not in the list gives
            // -1, which clears the selection.
            cb.SelectedIndex = cb.Items.IndexOf(payType);
        }

        /// <summary>Runs a handler that opens check-in/stay/reservation dialogs; each dialog is given to <paramref name="handle"/> and then closed.</summary>
        private static List<Form> WithDialogs(Action run, Action<Form> handle)
        {
            List<Form> seen = new List<Form>();
            // This flag keeps a tick from starting again while handle is running. Saving shows
            // message boxes, whose message loop can fire the timer again.
            bool busy = false;
            // A WinForms timer ticks on the UI thread. It keeps firing while run() is blocked
            // inside a dialog's modal loop, because that loop dispatches the timer's messages.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (busy) return;
                busy = true;
                // OpenForms is copied with ToList so that handle can close forms while the loop
                // runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible forms of the three dialog types are handled. The seen list
                    // stops a dialog that is still open on the next tick from being handled a
                    // second time.
                    if ((f is frmHotelIntoAdd || f is frmHotelIntoEdit || f is frmOrderListAdd) && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        handle(f);
                        // A dialog that is still visible after handle gets DialogResult.Cancel.
                        // That ends its ShowDialog, so the call inside run can return.
                        if (f.Visible) f.DialogResult = DialogResult.Cancel;
                    }
                }
                busy = false;
            };
            timer.Start();
            // finally stops and disposes the timer even when run throws, so it cannot fire during
            // later tests.
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            // The dialogs are returned in the order they were found, which lets tests assert which
            // dialog a handler opened.
            return seen;
        }

        /// <summary>Saves a dialog opened by a handler run under Ui.Click, whose timer answers the message boxes.</summary>
        private static void Save(Form f)
        {
            // btnSave_Click is private, so it is found with BindingFlags.NonPublic | Instance and
            // called with a null sender.
            f.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void NormalCheckInFromRoomRegistersGuestAndFillsRoom()
        {
            RoomModel room = NewRoom();
            frmMain main = NewMain();
            RoomControl rc = main.GetRoomControl(room.num);
            // The last argument is the guest type the dialog registers, here 普客.
            frmHotelIntoAdd f = new frmHotelIntoAdd(Hotel, Admin, rc, "普客");
            string id = NewIDNumber();
            // The phone is 138 followed by eight characters of the new ID number: 11 characters,
            // different for each guest.
            string phone = "138" + id.Substring(10, 8);
            FillGuest(f, "", phone);
            // The checks run in order. An empty ID number is refused before the phone is checked,
            // and a 5-digit phone is refused before anything is saved.
            Assert.Equal(new[] { "会员身份证信息不能为空！" }, Ui.Click(f, "btnSave_Click"));
            FillGuest(f, id, "12345");
            Assert.Equal(new[] { "不是一个有效的电话号码！" }, Ui.Click(f, "btnSave_Click"));
            FillGuest(f, id, phone);
            Assert.Equal(new[] { "入住成功！" }, Ui.Click(f, "btnSave_Click"));

            // The new guest was registered as a member, found by ID number.
            MemberModel guest = memberBLL.GetModel(Hotel.Id, id);
            Assert.Equal("普客", guest.Type);
            // A new guest's password is the MD5 of the phone from its sixth character on. For
            // 13812345678 that is the MD5 of 345678.
            Assert.Equal(DESEncrypt.MD5(phone.Substring(5)), guest.Password);
            HotelIntoModel stay = intoBLL.GetLastModel(Hotel.Id, room.num);
            Assert.Equal(id, stay.Mid);
            Assert.Equal(guest.ID, stay.PointID);
            Assert.Equal(200m, stay.Price);
            Assert.Equal("现金", stay.PayType);
            // Total = price × nights, counted by calendar date from today, with a minimum of 1.
            // Leaving tomorrow gives 200 × 1; leaving the day after gives 400.
            Assert.Equal(200m * Math.Max(1, (stay.LeaveTime.Value.Date - DateTime.Today).Days), stay.TotalPrice);
            // The default leave time is 14:00.
            Assert.Equal(14, stay.LeaveTime.Value.Hour);
            Assert.Equal((int)stay.TotalPrice, guest.Point);   // no sysconfig row: 1 point per yuan
            Assert.Equal("入住", roomBLL.GetModel(room.id).status);
            // The label shows the price with two decimals followed by the pay type.
            Assert.Equal("200.00现金", Ui.Get<Label>(rc, "labStagePrice").Text);
            Assert.Equal(guest.Name, Ui.Get<Label>(rc, "labMember").Text);
            Assert.Equal("携程", Ui.Get<Label>(rc, "labSource").Text);
            // This room is the hotel's only occupied room, so the counter reads 1.
            Assert.Equal("1", Ui.Get<Label>(main, "labRoomCount3").Text);

            // a registered guest is taken as found, and a guest whose stay has not ended is refused
            RoomModel room2 = NewRoom();
            // The second dialog uses a RoomControl built directly on room2, with main passed in.
            frmHotelIntoAdd f2 = new frmHotelIntoAdd(Hotel, Admin, new RoomControl(room2, Hotel, Admin, main), "普客");
            FillGuest(f2, id, phone);
            // The same ID number finds the existing member. That member's stay in the first room
            // has not ended, so the save is refused and the message names that room.
            Assert.Equal(new[] { "此客人尚未退房，正在入住" + room.num + "房间！" }, Ui.Click(f2, "btnSave_Click"));
            Assert.Null(intoBLL.GetLastModel(Hotel.Id, room2.num));
            // The member was not added a second time.
            Assert.Equal(1, memberBLL.GetRecordCount(Hotel.Id, "idnumber='" + id + "'"));
            main.Dispose();
        }

        [Fact]
        public void MemberCheckInFromMenuPaysByBalance()
        {
            RoomModel room = NewRoom();
            NewRoom("脏房");
            MemberModel m = AddMember("会员", money: 100);
            frmMain main = NewMain();
            frmHotelIntoAdd f = new frmHotelIntoAdd(Hotel, Admin, "会员");
            f.Owner = main;
            // Only empty rooms are offered, so the 脏房 room is left out.
            Assert.Equal(new[] { room.num }, Ui.Get<ComboBox>(f, "cbRoom").Items.Cast<string>());
            // The form fills in 160.00 as the price for this room.
            Assert.Equal("160.00", Ui.Get<TextBox>(f, "txtPrice").Text);
            Assert.Equal(new[] { "请先查询出会员信息，并单击选中会员！" }, Ui.Click(f, "btnSave_Click"));
            PickMember(f, m.Phone);
            Ui.Set(f, "txtTotalPrice", "160");
            SetPayType(f, "余额");
            // A balance of 100 cannot pay 160, so nothing is saved. The message shows the balance
            // with two decimals.
            Assert.Equal(new[] { "会员余额不足！当前余额：100.00" }, Ui.Click(f, "btnSave_Click"));
            Assert.Null(intoBLL.GetLastModel(Hotel.Id, room.num));

            // a deposit made from here refreshes the grid through bindMember
            frmMemberMoneyAdd deposit = new frmMemberMoneyAdd(Admin, memberBLL.GetModel(m.ID)) { Owner = f };
            Ui.Set(deposit, "txtMoney", "400");
            Ui.Click(deposit, "btnOpp_Click");
            // 100 + 400 = 500 shows in the owner form's grid.
            Assert.Equal(500m, Convert.ToDecimal(Ui.Get<DataGridView>(f, "dvMember").Rows[0].Cells["MemberMoney"].Value));
            Assert.Equal(new[] { "入住成功！" }, Ui.Click(f, "btnSave_Click"));
            MemberModel after = memberBLL.GetModel(m.ID);
            // Paying 160 from 500 leaves 340. Paying by balance adds no points.
            Assert.Equal(340m, after.Money);
            Assert.Equal(0, after.Point);
            Assert.Equal(160m, intoBLL.GetLastModel(Hotel.Id, room.num).Price);
            // Balance payments show 余额支付 after the price.
            Assert.Equal("160.00余额支付", Ui.Get<Label>(main.GetRoomControl(room.num), "labStagePrice").Text);
            Assert.Equal("会员", Ui.Get<Label>(main.GetRoomControl(room.num), "labSource").Text);
            main.Dispose();
        }

        [Fact]
        public void PointsFollowTheHotelSysConfig()
        {
            // Each yuan earns 2 points, and one stay costs 50 points.
            new SysConfigBLL().Add(new SysConfigModel { hid = Hotel.Id, moneytopoint = 2, pointtoservice = 50 });
            RoomModel room = NewRoom();
            RoomModel room2 = NewRoom();
            MemberModel m = AddMember("会员", point: 30);
            MemberModel m2 = AddMember("普客");
            frmMain main = NewMain();
            RoomControl rc = main.GetRoomControl(room.num);
            List<string> shown = null;
            // Picks m by ID number, chooses 积分兑换 and saves the dialog that the menu handler
            // opened.
            Action<Form> pay = f =>
            {
                PickMember(f, m.IDNumber);
                SetPayType(f, "积分兑换");
                Save(f);
            };
            WithDialogs(() => shown = Ui.Click(rc, "会员入住ToolStripMenuItem_Click"), pay);
            // m has 30 points, less than the 50 needed. The refusal shows both numbers and no stay
            // is written.
            Assert.Equal(new[] { "会员积分不足！兑换需要50积分，当前积分：30" }, shown);
            Assert.Null(intoBLL.GetLastModel(Hotel.Id, room.num));

            m.Point = 80;
            memberBLL.Update(m);
            WithDialogs(() => shown = Ui.Click(rc, "会员入住ToolStripMenuItem_Click"), pay);
            Assert.Equal(new[] { "入住成功！" }, shown);
            // 80 - 50 = 30 points remain, and the stay records the 50 points it cost.
            Assert.Equal(30, memberBLL.GetModel(m.ID).Point);
            Assert.Equal(50, intoBLL.GetLastModel(Hotel.Id, room.num).Point);
            // Point payments show the point count, not a price.
            Assert.Equal("50积分兑换", Ui.Get<Label>(rc, "labStagePrice").Text);

            // cash adds total × moneytopoint
            frmHotelIntoAdd f2 = new frmHotelIntoAdd(Hotel, Admin, main.GetRoomControl(room2.num), "会员");
            PickMember(f2, m2.Name);
            Ui.Set(f2, "txtTotalPrice", "160");
            Assert.Equal(new[] { "入住成功！" }, Ui.Click(f2, "btnSave_Click"));
            // 160 × 2 = 320 points.
            Assert.Equal(320, memberBLL.GetModel(m2.ID).Point);
            main.Dispose();
        }

        [Fact]
        public void DoubleClickChecksInEmptyRoomAndEditsOccupiedRoom()
        {
            RoomModel room = NewRoom();
            frmMain main = NewMain();
            // The form is shown so that a modal dialog it owns disables it. That makes the Enabled
            // check after the dialog meaningful.
            main.Show();
            RoomControl rc = main.GetRoomControl(room.num);
            string id = NewIDNumber();
            List<string> shown = null;
            // Double-clicking an empty room opens the check-in dialog, which is filled in and
            // saved. Any other dialog would just be cancelled.
            List<Form> opened = WithDialogs(() => shown = Ui.Click(rc, "RoomControl_DoubleClick"), f =>
            {
                if (f is frmHotelIntoAdd)
                {
                    FillGuest(f, id, "137" + id.Substring(10, 8));
                    Save(f);
                }
            });
            Assert.Equal(new[] { "入住成功！" }, shown);
            // Exactly one dialog opened.
            Assert.IsType<frmHotelIntoAdd>(Assert.Single(opened));
            Assert.Equal(id, intoBLL.GetLastModel(Hotel.Id, room.num).Mid);
            Assert.True(main.Enabled);   // the dialog ended so that its owner works again

            // The room is now occupied, so a double-click opens the edit dialog instead, which is
            // cancelled unchanged.
            opened = WithDialogs(() => Ui.Click(rc, "RoomControl_DoubleClick"), f => { });
            Assert.IsType<frmHotelIntoEdit>(Assert.Single(opened));
            main.Hide();
            main.Dispose();
        }

        [Fact]
        public void EditChangesTheStay()
        {
            RoomModel room = NewRoom();
            MemberModel m = AddMember("会员", money: 20);
            HotelIntoModel stay = Stay(room, m);
            // The RoomControl is built with no main form, from a fresh read of the room so that
            // its status is 入住.
            RoomControl rc = new RoomControl(roomBLL.GetModel(room.id), Hotel, Admin, null);
            frmHotelIntoEdit f = new frmHotelIntoEdit(Hotel, Admin, rc);
            // The dialog loads the stay's pay type and its member.
            Assert.Equal("现金", Ui.Get<ComboBox>(f, "cbPayType").Text);
            Assert.Equal(m.Name, Ui.Get<DataGridView>(f, "dvMember").Rows[0].Cells["MemberName"].Value);

            DateTimePicker leave = Ui.Get<DateTimePicker>(f, "dtLeaveTime");
            leave.Value = DateTime.Now.AddDays(-1);
            // A leave time earlier than the into time is refused before saving.
            Assert.Equal(new[] { "离店时间不能早于进店时间！" }, Ui.Click(f, "btnSave_Click"));

            // The leave time is three days from now at exactly 12:00:00, so the value read back
            // from the database compares equal.
            DateTime newLeave = Convert.ToDateTime(DateTime.Now.AddDays(3).ToString("yyyy-MM-dd 12:00:00"));
            leave.Value = newLeave;
            Ui.Set(f, "txtPrice", "180");
            // The stay began an hour ago, so usually days = 3. Changing the price recalculates the
            // total, for example 180 × 3 = 540, shown without decimals.
            int days = (newLeave.Date - stay.IntoTime.Value.Date).Days;
            Assert.Equal((180m * days).ToString(), Ui.Get<TextBox>(f, "txtTotalPrice").Text);
            Ui.Set(f, "txtForegift", "100");
            SetPayType(f, "刷卡");
            Assert.Equal(new[] { "修改入住信息成功！" }, Ui.Click(f, "btnSave_Click"));
            HotelIntoModel after = intoBLL.GetModel(stay.ID);
            Assert.Equal(newLeave, after.LeaveTime);
            Assert.Equal(180m, after.Price);
            Assert.Equal(180m * days, after.TotalPrice);
            Assert.Equal(100, after.Foregift);
            Assert.Equal("刷卡", after.PayType);
            Assert.Equal("180.00刷卡", Ui.Get<Label>(rc, "labStagePrice").Text);

            // a deposit made from here refreshes the guest's balance
            frmMemberMoneyAdd deposit = new frmMemberMoneyAdd(Admin, memberBLL.GetModel(m.ID)) { Owner = f };
            Ui.Set(deposit, "txtMoney", "30");
            Ui.Click(deposit, "btnOpp_Click");
            // 20 + 30 = 50 shows in the edit dialog's member grid.
            Assert.Equal(50m, Convert.ToDecimal(Ui.Get<DataGridView>(f, "dvMember").Rows[0].Cells["MemberMoney"].Value));
        }

        [Fact]
        public void ContinuedStayAddsAStay()
        {
            RoomModel room = NewRoom();
            MemberModel m = AddMember("会员");
            HotelIntoModel first = Stay(room, m);
            frmMain main = NewMain();
            // 继住 opens the edit dialog once, which is cancelled. The stay rows are checked
            // afterwards.
            List<Form> opened = WithDialogs(() => Ui.Click(main.GetRoomControl(room.num), "继住ToolStripMenuItem_Click"), f => { });
            Assert.IsType<frmHotelIntoEdit>(Assert.Single(opened));
            DataTable dt = intoBLL.GetList(Hotel.Id, "roomnum='" + room.num + "'").Tables[0];
            // Continuing a stay keeps the first row and adds a second one.
            Assert.Equal(2, dt.Rows.Count);
            HotelIntoModel ended = intoBLL.GetModel(first.ID);
            // Rows[0] is the new stay, so this list comes newest first.
            HotelIntoModel next = intoBLL.DataRowToModel(dt.Rows[0]);
            Assert.True(ended.LeaveTime <= DateTime.Now && ended.LeaveTime > DateTime.Now.AddMinutes(-1));
            // The new stay ends tomorrow at 14:00.
            Assert.Equal(Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 14:00:00")), next.LeaveTime);
            Assert.Equal(m.ID, next.PointID);
            main.Dispose();
        }

        [Fact]
        public void CheckOutLeavesRoomDirtyAndEndsTheStay()
        {
            RoomModel room = NewRoom();
            MemberModel m = AddMember("会员");
            HotelIntoModel stay = Stay(room, m);
            frmMain main = NewMain();
            RoomControl rc = main.GetRoomControl(room.num);
            Ui.Click(rc, "退房ToolStripMenuItem_Click");
            // Check-out leaves the room as 脏房 and sets the stay's leave time to the last minute.
            Assert.Equal("脏房", roomBLL.GetModel(room.id).status);
            HotelIntoModel after = intoBLL.GetModel(stay.ID);
            Assert.True(after.LeaveTime <= DateTime.Now && after.LeaveTime > DateTime.Now.AddMinutes(-1));
            // This dirty room is the one counted on the label.
            Assert.Equal("1", Ui.Get<Label>(main, "labRoomCount2").Text);
            // The guest no longer has a current stay.
            Assert.Null(intoBLL.GetLastModelByIDNumber(Hotel.Id, m.IDNumber));
            main.Dispose();
        }

        [Fact]
        public void StayListFindsStaysByDateAndRoomInPages()
        {
            RoomModel room = NewRoom();
            RoomModel old = NewRoom();
            MemberModel m = AddMember("会员");
            // 21 current stays in one room fill a first page of 20 and leave 1 for page 2.
            for (int i = 0; i < 21; i++)
            {
                Stay(room, m);
            }
            // A stay ten days back in another room. It falls outside the default date range, which
            // is why the total is 21, not 22.
            Stay(old, m, DateTime.Now.AddDays(-10));
            frmHotelIntoList f = new frmHotelIntoList(Hotel);
            Func<DataTable> rows = () => (DataTable)Ui.Get<DataGridView>(f, "dvHotelInto").DataSource;
            Assert.Equal(20, rows().Rows.Count);
            // The label shows the total and page n of 2.
            Assert.Equal("共21条  第1/2页", Ui.Get<Label>(f, "labPage").Text);
            Ui.Click(f, "btnNext_Click");
            Assert.Single(rows().Rows);

            // Moving the start 15 days back and filtering by room number finds only the old stay,
            // with the member's name joined in.
            Ui.Get<DateTimePicker>(f, "dtStart").Value = DateTime.Now.AddDays(-15);
            Ui.Set(f, "txtRoomNum", old.num);
            Ui.Click(f, "btnSearch_Click");
            DataRow row = Assert.Single(rows().Rows.Cast<DataRow>());
            Assert.Equal(old.num, row["roomnum"]);
            Assert.Equal(m.Name, row["name"]);
        }

        [Fact]
        public void ReservationShowsRoomBookedAndCountsIt()
        {
            RoomModel room = NewRoom();
            frmMain main = NewMain();
            main.Show();
            RoomControl rc = main.GetRoomControl(room.num);
            string id = NewIDNumber();
            string phone = "136" + id.Substring(10, 8);
            List<string> shown = null;
            WithDialogs(() => shown = Ui.Click(rc, "房间预订ToolStripMenuItem_Click"), f =>
            {
                TabControl tabs = Ui.Get<TabControl>(f, "tabMain");
                tabs.SelectedTab = tabs.TabPages[1];
                // The into time is today at noon.
                Ui.Get<DateTimePicker>(f, "dtIntoTime").Value = DateTime.Today.AddHours(12);
                FillGuest(f, id, phone);
                Save(f);
            });
            Assert.Equal(new[] { "添加预订房间操作成功！" }, shown);
            Assert.True(main.Enabled);
            MemberModel guest = memberBLL.GetModel(Hotel.Id, id);
            // A guest registered by a reservation gets the same phone-based password as one
            // registered at check-in.
            Assert.Equal(DESEncrypt.MD5(phone.Substring(5)), guest.Password);
            OrderListModel order = orderBLL.GetLastModel(room.num);
            Assert.Equal("未处理", order.Status);
            Assert.Equal(guest.ID, order.Mid);

            main.SetOrderListLinkText();   // what frmMain's timer does
            // One open order for this hotel.
            Assert.Equal("有1个订单未处理", Ui.Get<LinkLabel>(main, "linkOrder").Text);
            // The member label joins phone and name with no separator.
            Assert.Equal("预订", rc.CurrentRoomModel.status);
            Assert.Equal(phone + guest.Name, Ui.Get<Label>(rc, "labMember").Text);

            // an order the database refuses is said to have failed
            frmOrderListAdd add = new frmOrderListAdd(Admin, Hotel, rc);
            PickMember(add, phone);
            // While inserts into orderlist are refused, the save shows the failure message with
            // the error text "refused" appended.
            Refused("insert", "orderlist", () => Assert.Equal(new[] { "添加预订房间操作失败！refused" }, Ui.Click(add, "btnSave_Click")));
            main.Hide();
            main.Dispose();
        }

        [Fact]
        public void OrderCheckInChecksTheMemberInAndClosesTheOrder()
        {
            RoomModel room = NewRoom();
            MemberModel m = AddMember("会员");
            // An open order for today at noon, added straight to the database.
            Order(room, m, DateTime.Today.AddHours(12));
            frmMain main = NewMain();
            RoomControl rc = main.GetRoomControl(room.num);
            // Because of this order, main shows the room as 预订 before anything is clicked.
            Assert.Equal("预订", rc.CurrentRoomModel.status);
            List<string> shown = null;
            // Save is passed as the dialog handler, so the check-in dialog opened for the order is
            // saved as it is.
            WithDialogs(() => shown = Ui.Click(rc, "订单入住ToolStripMenuItem_Click"), Save);
            Assert.Equal(new[] { "入住成功！" }, shown);
            Assert.Equal("已处理", orderBLL.GetLastModel(room.num).Status);
            HotelIntoModel stay = intoBLL.GetLastModel(Hotel.Id, room.num);
            Assert.Equal(m.IDNumber, stay.Mid);
            // The stay takes the room's default price of 160.
            Assert.Equal(160m, stay.Price);
            Assert.Equal("入住", roomBLL.GetModel(room.id).status);
            // With the order done, no open order is left.
            Assert.Equal("暂无订单", Ui.Get<LinkLabel>(main, "linkOrder").Text);
            main.Dispose();
        }

        [Fact]
        public void CancelMakesTheOrderInvalidAndTheRoomEmpty()
        {
            RoomModel room = NewRoom();
            Order(room, AddMember("会员"), DateTime.Today.AddHours(12));
            frmMain main = NewMain();
            RoomControl rc = main.GetRoomControl(room.num);
            // Cancelling marks the order 无效, empties the room and clears the order link.
            Ui.Click(rc, "退订ToolStripMenuItem_Click");
            Assert.Equal("无效", orderBLL.GetLastModel(room.num).Status);
            Assert.Equal("空房", rc.CurrentRoomModel.status);
            Assert.Equal("暂无订单", Ui.Get<LinkLabel>(main, "linkOrder").Text);
            main.Dispose();
        }

        [Fact]
        public void OrderListPutsTodaysOpenOrdersFirstAndSetsStatus()
        {
            RoomModel room = NewRoom();
            RoomModel room2 = NewRoom();
            MemberModel m = AddMember("会员");
            // One order today at noon and one two days from now.
            OrderListModel today = Order(room, m, DateTime.Today.AddHours(12));
            Order(room2, m, DateTime.Today.AddDays(2));
            frmMain main = NewMain();
            Assert.Equal("预订", main.GetRoomControl(room.num).CurrentRoomModel.status);
            frmOrderList f = new frmOrderList(Admin, Hotel) { Owner = main };
            DataGridView dv = Ui.Get<DataGridView>(f, "dvOrder");
            // Today's open order is listed first.
            Assert.Equal(today.ID, Convert.ToInt32(dv.Rows[0].Cells["ID"].Value));
            Assert.Equal(m.Name, dv.Rows[0].Cells["MemberName"].Value);

            // CurrentCell chooses the row the button acts on. Row 1 is the later order.
            dv.CurrentCell = dv.Rows[1].Cells[0];
            Assert.Equal(new[] { "订单已设为无效！" }, Ui.Click(f, "btnInvalid_Click"));
            dv.CurrentCell = dv.Rows[0].Cells[0];
            Assert.Equal(new[] { "订单已设为已处理！" }, Ui.Click(f, "btnDone_Click"));
            Assert.Equal("无效", orderBLL.GetLastModel(room2.num).Status);
            Assert.Equal("已处理", orderBLL.GetLastModel(room.num).Status);

            // The close handler is called by hand. It refreshes main: the room shows 空房 and no
            // open order remains.
            Ui.Click(f, "frmOrderList_FormClosed", e: new FormClosedEventArgs(CloseReason.UserClosing));
            Assert.Equal("空房", main.GetRoomControl(room.num).CurrentRoomModel.status);
            Assert.Equal("暂无订单", Ui.Get<LinkLabel>(main, "linkOrder").Text);
            main.Dispose();
        }
    }
}
