/*
 * Exercises the hotel, account, dictionary and statistics forms end to end: each test builds real
 * rows through the BLL classes, drives a form by setting its controls and invoking its event
 * handlers by name, then checks both the messages the handler produced and what ended up in the
 * database. Helpers create uniquely named hotels, stays and accounts so tests never collide with
 * rows already stored. Forms that act on an owner, such as the main window or the hotel add form,
 * are given an `Owner` before the handler runs, because the refresh being tested only reaches that
 * owner. Every `frmMain` is disposed in a `finally` block and never closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class HotelTests : TestBase
    {
        /// <summary>
        /// Appends the first 10 hex digits of a fresh GUID in "N" format (32 digits, no hyphens),
        /// so `NewName("H")` gives an 11-character name. Names hold only letters and digits, which
        /// the filter strings built from them later rely on.
        /// </summary>
        private static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// Creates a hotel under a fresh name and returns it as stored, including the id the
        /// database assigned. It finds the id by searching for that unique name and taking the
        /// first row's `id`. Later tests compare against the `Tel` value "1" set here.
        /// </summary>
        private static HotelModel AddHotel()
        {
            string name = NewName("H");
            HotelBLL bll = new HotelBLL();
            bll.Add(new HotelModel { Name = name, Type = "", Contract = "c", Tel = "1" });
            return bll.GetModel(Convert.ToInt32(bll.GetListLike("", name).Tables[0].Rows[0]["id"]));
        }

        /// <summary>
        /// Records a stay in room `room` that starts at `into` and ends 20 hours later, with
        /// `Price` and `TotalPrice` both set to `total`. The statistics test sums `total` across
        /// stays, and the hotel delete test expects these rows to be removed with their hotel.
        /// </summary>
        private static void AddStay(int hid, string room, MemberModel m, DateTime into, decimal total)
        {
            new HotelIntoBLL().Add(new HotelIntoModel { Hid = hid, Mid = m.ID.ToString(), RoomNum = room, IntoTime = into, LeaveTime = into.AddHours(20), PayType = "现金", Price = total, TotalPrice = total, Point = 0, Foregift = 0, PointID = m.ID });
        }

        /// <summary>
        /// Selects every grid row whose bound `column` text equals `value`. Both sides are compared
        /// as strings, so an int id matches the boxed value in the row. The assertion makes a
        /// missing match or a duplicate fail here, before any button handler acts on the wrong
        /// selection.
        /// </summary>
        private static void Select(DataGridView dv, string column, object value)
        {
            dv.ClearSelection();
            foreach (DataGridViewRow row in dv.Rows)
            {
                if (((DataRowView)row.DataBoundItem)[column].ToString() == value.ToString())
                {
                    row.Selected = true;
                }
            }
            Assert.Equal(1, dv.SelectedRows.Count);
        }

        /// <summary>
        /// Stores the MD5 of "pw" as the password and reloads the account by name and hash, so the
        /// returned model carries its database ID. New accounts start in the "解锁" (unlocked) state.
        /// </summary>
        private static AccountModel AddAccount(string type, int hid)
        {
            AccountModel am = new AccountModel { Hid = hid, Account = NewName("u"), Password = DESEncrypt.MD5("pw"), Type = type, Lock = "解锁" };
            new AccountBLL().Add(am);
            return new AccountBLL().GetModel(am.Account, am.Password);
        }

        /// <summary>frmMain without Show(): never Close() it (its FormClosed exits the process).</summary>
        private frmMain NewMain()
        {
            // Binds the window to the inherited test hotel, so handlers that refresh the current
            // hotel compare against `Hotel.Id`.
            frmMain main = new frmMain(Admin);
            main.CurrentHotel = Hotel;
            return main;
        }

        /// <summary>
        /// Checks run in order: an empty name is refused, then the name of an existing hotel is
        /// refused. After that, a type added through the dictionary form becomes selectable, and a
        /// full save stores type, contact and phone.
        /// </summary>
        [Fact]
        public void HotelAddChecksNameAndTakesNewTypeFromDictionary()
        {
            frmHotelAdd f = new frmHotelAdd(Hotel, Admin);
            Assert.Equal(new[] { "酒店名称不能为空！" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtName", Hotel.Name);
            Assert.Equal(new[] { "此酒店名称已存在！" }, Ui.Click(f, "btnSave_Click"));

            // a hotel type added in 字典设置 opened by this form shows up in it when the dictionary closes
            string type = NewName("T");
            frmDictionary d = new frmDictionary(Hotel, Admin, "hoteltype");
            d.Owner = f;
            Ui.Set(d, "txtHotelTypeAdd", type);
            Assert.Equal(new[] { "添加酒店类型成功！" }, Ui.Click(d, "btnHotelTypeAdd_Click"));
            // Calls the closing handler directly with user-closing arguments instead of closing
            // the dialog, so only the dictionary's own closing logic runs.
            Ui.Click(d, "frmDictionary_FormClosing", e: new FormClosingEventArgs(CloseReason.UserClosing, false));
            ComboBox cbType = Ui.Get<ComboBox>(f, "cbType");
            // Reading `Text` back after setting `SelectedValue` shows that the new type is in the
            // combo's list and that its value and display text are both the type name.
            cbType.SelectedValue = type;
            Assert.Equal(type, cbType.Text);

            string name = NewName("H");
            Ui.Set(f, "txtName", name);
            Ui.Set(f, "txtContract", "张三");
            Ui.Set(f, "txtTel", "0101234");
            Assert.Equal(new[] { "添加酒店成功！" }, Ui.Click(f, "btnSave_Click"));
            DataRow row = new HotelBLL().GetListLike("", name).Tables[0].Rows[0];
            Assert.Equal(new object[] { type, "张三", "0101234" }, new[] { row["type"], row["contract"], row["tel"] });
        }

        /// <summary>
        /// Editing a different hotel must leave the in-memory current hotel untouched. Editing the
        /// current hotel must push the new name into the owner's `CurrentHotel`, its hotel label
        /// and its status-strip text.
        /// </summary>
        [Fact]
        public void HotelEditSavesAndRefreshesMainOnlyForCurrentHotel()
        {
            frmMain main = NewMain();
            try
            {
                HotelModel other = AddHotel();
                frmHotelEdit f = new frmHotelEdit(Hotel, Admin, other.Id);
                Assert.Equal(other.Name, Ui.Get<TextBox>(f, "txtName").Text);
                Ui.Set(f, "txtTel", "999");
                Assert.Equal(new[] { "修改酒店信息成功！" }, Ui.Click(f, "btnSave_Click"));
                Assert.Equal("999", new HotelBLL().GetModel(other.Id).Tel);
                // `Hotel.Tel` is still "1", which shows that saving another hotel's phone did not
                // change the current hotel object.
                Assert.Equal("1", Hotel.Tel);

                string name = NewName("E");
                f = new frmHotelEdit(Hotel, Admin, Hotel.Id);
                f.Owner = main;
                Ui.Set(f, "txtName", name);
                Assert.Equal(new[] { "修改酒店信息成功！" }, Ui.Click(f, "btnSave_Click"));
                Assert.Equal(name, new HotelBLL().GetModel(Hotel.Id).Name);
                Assert.Equal(name, main.CurrentHotel.Name);
                Assert.Equal(name, Ui.Get<Label>(main, "labHotelName").Text);
                Assert.Equal("当前酒店：" + name, Ui.Get<ToolStripStatusLabel>(main, "tsslHotel").Text);
            }
            finally
            {
                // Disposal sits in `finally`, so a failing assertion still releases the main form.
                main.Dispose();
            }
        }

        [Fact]
        public void HotelEditRefusesEmptyOrTakenName()
        {
            HotelModel other = AddHotel();
            frmHotelEdit f = new frmHotelEdit(Hotel, Admin, other.Id);
            Ui.Set(f, "txtTel", "999");
            Ui.Set(f, "txtName", " ");
            // A name made only of a space is refused the same way as an empty one.
            Assert.Equal(new[] { "酒店名称不能为空！" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtName", Hotel.Name);
            Assert.Equal(new[] { "此酒店名称已存在！" }, Ui.Click(f, "btnSave_Click"));
            HotelModel saved = new HotelBLL().GetModel(other.Id);
            // After both refusals the stored record still has its original name and phone, even
            // though the phone box had been changed to "999".
            Assert.Equal(new[] { other.Name, "1" }, new[] { saved.Name, saved.Tel });
            // Exactly one hotel still matches the current hotel's name, so the refused rename
            // created no duplicate.
            Assert.Equal(1, new HotelBLL().GetListLike("", Hotel.Name).Tables[0].Rows.Count);
        }

        [Fact]
        public void HotelChangeShowsPickedHotelAndItsRooms()
        {
            HotelModel other = AddHotel();
            // Room "X1" belongs only to the other hotel and "A1" only to the current one. After
            // the switch, the room controls the main form shows must match the picked hotel.
            new RoomBLL().Add(new RoomModel { hid = other.Id, num = "X1", type = "标准间", price = 1, memberprice = 1, stageprice = 1, status = "空房" });
            AddRoom("A1");
            frmMain main = NewMain();
            try
            {
                // A room of the old hotel is selected before the switch, so the test can check
                // that the selection is cleared.
                main.roomNum = "A1";
                main.showRoom();
                frmHotelChange f = new frmHotelChange(Hotel, Admin);
                f.Owner = main;
                Ui.Get<ComboBox>(f, "cbHotel").SelectedValue = other.Id;
                Ui.Click(f, "btnChange_Click");
                Assert.Equal(other.Id, main.CurrentHotel.Id);
                Assert.Equal("", main.roomNum);
                Assert.NotNull(main.GetRoomControl("X1"));
                Assert.Null(main.GetRoomControl("A1"));
                Assert.Equal(other.Name, Ui.Get<Label>(main, "labHotelName").Text);
                Assert.Equal("1", Ui.Get<Label>(main, "labRoomCount").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The other hotel gets a member, a stay and a front-desk account. Deleting it must remove
        /// all three, and the deleted account can no longer log in. Deleting the hotel currently in
        /// use is refused.
        /// </summary>
        [Fact]
        public void HotelListDeletesHotelWithMembersStaysAndAccountsButNeverTheCurrent()
        {
            HotelModel other = AddHotel();
            string id = NewIDNumber();
            new MemberBLL().Add(new MemberModel { Hid = other.Id, Name = "客", Password = "", IDNumber = id, Phone = "13900000000", Sex = "男", Age = 30, Type = "会员", Source = "散客" });
            MemberModel m = new MemberBLL().GetModel(other.Id, id);
            AddStay(other.Id, "X1", m, DateTime.Now, 100);
            AccountModel desk = AddAccount("酒店前台", other.Id);

            frmHotelList f = new frmHotelList(Hotel, Admin);
            DataGridView dv = Ui.Get<DataGridView>(f, "dvHotel");
            Ui.Set(f, "txtKey", other.Name);
            Ui.Click(f, "btnSearch_Click");
            Assert.Equal(1, dv.Rows.Count);
            Select(dv, "id", other.Id);
            // Answering No to the confirmation must leave the hotel in place.
            Assert.Equal(new[] { "确定要删除此酒店及其会员、入住信息和帐号？" }, Ui.Click(f, "btnDelete_Click", DialogResult.No));
            Assert.NotNull(new HotelBLL().GetModel(other.Id));
            Assert.Contains("删除酒店成功！", Ui.Click(f, "btnDelete_Click"));
            Assert.Null(new HotelBLL().GetModel(other.Id));
            Assert.Equal(0, new MemberBLL().GetRecordCount(other.Id, ""));
            Assert.Equal(0, new HotelIntoBLL().GetRecordCount(other.Id, ""));
            Assert.Equal(0, new AccountBLL().GetList(other.Id).Tables[0].Rows.Count);
            frmLogin login = new frmLogin();
            Ui.Set(login, "txtAccount", desk.Account);
            Ui.Set(login, "txtPassword", "pw");
            Assert.Equal(new[] { "帐号或密码错误！" }, Ui.Click(login, "btnLogin_Click"));
            // The grid is reloaded after the delete, so the searched-for row is gone.
            Assert.Equal(0, dv.Rows.Count);

            Ui.Set(f, "txtKey", Hotel.Name);
            Ui.Click(f, "btnSearch_Click");
            Select(dv, "id", Hotel.Id);
            Assert.Equal(new[] { "不能删除当前酒店！" }, Ui.Click(f, "btnDelete_Click"));
            Assert.NotNull(new HotelBLL().GetModel(Hotel.Id));
        }

        /// <summary>
        /// Stays are dated now (100), 10 days ago (50) and 40 days ago (70). The initial view
        /// counts only the first, giving 1 and 100.00, and today's list shows that stay joined with
        /// its room type and member data.
        /// </summary>
        [Fact]
        public void CountShowsStaysCountAndIncomeOfRangeAndTodaysList()
        {
            AddRoom("C1");
            MemberModel m = AddMember("会员");
            AddStay(Hotel.Id, "C1", m, DateTime.Now, 100);
            AddStay(Hotel.Id, "C1", m, DateTime.Today.AddDays(-10), 50);
            AddStay(Hotel.Id, "C1", m, DateTime.Today.AddDays(-40), 70);

            frmCount f = new frmCount(Hotel, Admin);
            Assert.Equal("1", Ui.Get<Label>(f, "labCount").Text);
            Assert.Equal("100.00", Ui.Get<Label>(f, "labMoney").Text);
            DataTable today = (DataTable)Ui.Get<DataGridView>(f, "dvToday").DataSource;
            Assert.Equal(1, today.Rows.Count);
            Assert.Equal(new object[] { "C1", "标准间", m.Name, "散客" }, new[] { today.Rows[0]["roomnum"], today.Rows[0]["roomtype"], today.Rows[0]["membername"], today.Rows[0]["membersource"] });

            // With the start moved 15 days back, the range takes in the stays of today and 10 days
            // ago but not the one 40 days ago: 2 stays, 100 + 50 = 150.00.
            Ui.Get<DateTimePicker>(f, "dtpStart").Value = DateTime.Today.AddDays(-15);
            Ui.Click(f, "btnCount_Click");
            Assert.Equal("2", Ui.Get<Label>(f, "labCount").Text);
            Assert.Equal("150.00", Ui.Get<Label>(f, "labMoney").Text);
            DataTable range = (DataTable)Ui.Get<DataGridView>(f, "dvCount").DataSource;
            Assert.Equal(2, range.Rows.Count);
            Assert.Equal(m.Name, range.Rows[0]["name"]);
        }

        [Fact]
        public void AccountListLocksUnlocksAndDeletesButNeverTheOwnAccount()
        {
            AccountModel desk = AddAccount("酒店前台", Hotel.Id);
            frmAccountList f = new frmAccountList(Hotel, Admin);
            DataGridView dv = Ui.Get<DataGridView>(f, "dvAccount");
            // The hotel's accounts are the administrator and the new front-desk account.
            Assert.Equal(2, dv.Rows.Count);

            // The logged-in account is refused for both lock and delete, and its lock state stays
            // unlocked.
            Select(dv, "id", Admin.ID);
            foreach (string handler in new[] { "btnLock_Click", "btnDelete_Click" })
            {
                Assert.Equal(new[] { "不能操作当前登录的帐号！" }, Ui.Click(f, handler));
            }
            Assert.Equal("解锁", new AccountBLL().GetModel(Admin.Account, Admin.Password).Lock);

            // The row is selected again before each action instead of relying on the previous
            // selection. Lock and unlock are each confirmed against the stored `Lock` value.
            Select(dv, "id", desk.ID);
            Assert.Equal(new[] { "帐号已锁定！" }, Ui.Click(f, "btnLock_Click"));
            Assert.Equal("锁定", new AccountBLL().GetModel(desk.Account, desk.Password).Lock);
            Select(dv, "id", desk.ID);
            Assert.Equal(new[] { "帐号已解锁！" }, Ui.Click(f, "btnUnlock_Click"));
            Assert.Equal("解锁", new AccountBLL().GetModel(desk.Account, desk.Password).Lock);

            Select(dv, "id", desk.ID);
            // Declining the delete confirmation must keep the account.
            Ui.Click(f, "btnDelete_Click", DialogResult.No);
            Assert.NotNull(new AccountBLL().GetModel(desk.Account, desk.Password));
            Select(dv, "id", desk.ID);
            Assert.Contains("删除帐号成功！", Ui.Click(f, "btnDelete_Click"));
            Assert.Null(new AccountBLL().GetModel(desk.Account, desk.Password));
            Assert.Equal(1, dv.Rows.Count);
        }

        /// <summary>
        /// `frmAccountAdd` checks in this order: empty account, mismatched passwords, an account
        /// name already taken. On success the form is disposed. `frmAccountAddNormal`, opened by a
        /// hotel manager, demands an account type before anything else. It then rejects a name
        /// already in that hotel, and separately rejects a name and password pair that another
        /// hotel's account already uses.
        /// </summary>
        [Fact]
        public void AccountAddFormsShowTheirMessagesAndAddAccounts()
        {
            // the account goes to the hotel picked by search, not to the current one
            HotelModel other = AddHotel();
            AccountModel taken = AddAccount("酒店前台", other.Id);
            frmAccountAdd f = new frmAccountAdd(Hotel, Admin);
            Ui.Set(f, "txtHotelName", other.Name);
            Ui.Click(f, "btnSearch_Click");
            Select(Ui.Get<DataGridView>(f, "dvHotel"), "id", other.Id);
            Assert.Equal(new[] { "登陆帐号不能为空！" }, Ui.Click(f, "btnAccountAdd_Click"));
            Ui.Set(f, "txtAccount", taken.Account);
            Ui.Set(f, "txtPassword", "a1");
            Ui.Set(f, "txtPassword1", "a2");
            Assert.Equal(new[] { "两次输入的密码不一致！" }, Ui.Click(f, "btnAccountAdd_Click"));
            Ui.Set(f, "txtPassword1", "a1");
            Assert.Equal(new[] { "此帐号已存在！" }, Ui.Click(f, "btnAccountAdd_Click"));
            string manager = NewName("m");
            Ui.Set(f, "txtAccount", manager);
            Ui.Get<ComboBox>(f, "cbAccountType").SelectedItem = "酒店管理员";
            Assert.Equal(new[] { "帐号添加成功！" }, Ui.Click(f, "btnAccountAdd_Click"));
            Assert.True(f.IsDisposed);   // closed, not hidden: a hidden dialog leaves frmMain disabled under Mono
            // The stored password is the MD5 of the typed "a1", so the lookup must hash it the
            // same way.
            AccountModel added = new AccountBLL().GetModel(manager, DESEncrypt.MD5("a1"));
            Assert.Equal(new object[] { other.Id, "酒店管理员", "解锁" }, new object[] { added.Hid, added.Type, added.Lock });

            // The form is opened by a fresh manager account of the current hotel rather than by
            // the administrator.
            frmAccountAddNormal n = new frmAccountAddNormal(Hotel, AddAccount("酒店管理员", Hotel.Id));
            string desk = NewName("d");
            Ui.Set(n, "txtAccount", desk);
            // This refusal comes while both password boxes are still empty, which shows the type
            // check runs first.
            Assert.Equal(new[] { "请选择管理员类型！" }, Ui.Click(n, "btnSave_Click"));
            Ui.Get<ComboBox>(n, "cbAccountType").SelectedItem = "酒店前台";
            Ui.Set(n, "txtPassword", "b1");
            Ui.Set(n, "txtPassword1", "b1");
            Assert.Equal(new[] { "帐号添加成功！" }, Ui.Click(n, "btnSave_Click"));
            Assert.True(n.IsDisposed);
            Assert.Equal("酒店前台", new AccountBLL().GetModel(desk, DESEncrypt.MD5("b1")).Type);
            // The same form type is reopened by the manager added to the other hotel, to trigger
            // the duplicate-name message.
            n = new frmAccountAddNormal(Hotel, added);
            Ui.Set(n, "txtAccount", desk);
            Ui.Get<ComboBox>(n, "cbAccountType").SelectedItem = "酒店前台";
            Ui.Set(n, "txtPassword", "b2");
            Ui.Set(n, "txtPassword1", "b2");
            Assert.Equal(new[] { "此帐号已存在！" }, Ui.Click(n, "btnSave_Click"));
            // another hotel's account with the same name and password: the login could not tell them apart
            Ui.Set(n, "txtAccount", taken.Account);
            Ui.Set(n, "txtPassword", "pw");
            Ui.Set(n, "txtPassword1", "pw");
            Assert.Equal(new[] { "此帐号已被使用，请使用其它帐号！" }, Ui.Click(n, "btnSave_Click"));
        }

        /// <summary>
        /// The same add, duplicate-add, rename and delete steps run once for hotel types and once
        /// for room types. A hotel manager's dictionary shows only the room type tab.
        /// </summary>
        [Fact]
        public void DictionaryAddsRenamesAndDeletesTypesAndHotelTypesAreForSystemAdminOnly()
        {
            frmDictionary d = new frmDictionary(Hotel, Admin);
            ListBox hotelTypes = Ui.Get<ListBox>(d, "listHotelType");
            ListBox roomTypes = Ui.Get<ListBox>(d, "listRoomType");
            // Each array lists, in order: add text box, add handler, the word used in the
            // messages, rename text box, rename handler, delete handler.
            foreach (string[] kind in new[] {
                new[] { "txtHotelTypeAdd", "btnHotelTypeAdd_Click", "酒店", "txtHotelTypeEdit", "btnHotelEditSave_Click", "btnHotelTypeDelete_Click" },
                new[] { "txtRoomAdd", "btnRoomAdd_Click", "房间", "txtRoomEdit", "btnRoomEdit_Click", "btnRoomDelete_Click" } })
            {
                ListBox list = kind[2] == "酒店" ? hotelTypes : roomTypes;
                string name = NewName("T"), renamed = NewName("R");
                Ui.Set(d, kind[0], name);
                Assert.Equal(new[] { "添加" + kind[2] + "类型成功！" }, Ui.Click(d, kind[1]));
                // Adding the same name again must produce this exact message, trailing space
                // included, because the comparison is exact.
                Assert.Equal(new[] { "此类型已存在！ " }, Ui.Click(d, kind[1]));
                // Filtering the bound table by name finds the new row's id. The name is built from
                // hex digits only, so quoting it inside the filter is enough.
                DataRow row = ((DataTable)list.DataSource).Select("name='" + name + "'")[0];
                list.SelectedValue = row["id"];
                Ui.Set(d, kind[3], renamed);
                Assert.Equal(new[] { "修改" + kind[2] + "类型信息成功！" }, Ui.Click(d, kind[4]));
                row = ((DataTable)list.DataSource).Select("name='" + renamed + "'")[0];
                list.SelectedValue = row["id"];
                Assert.Contains("删除" + kind[2] + "类型操作成功！", Ui.Click(d, kind[5]));
                // No row with the renamed name remains in the list's data source after the delete.
                Assert.Empty(((DataTable)list.DataSource).Select("name='" + renamed + "'"));
            }


            // The dictionary is opened by a manager account instead of the administrator.
            TabControl tabs = Ui.Get<TabControl>(new frmDictionary(Hotel, AddAccount("酒店管理员", Hotel.Id)), "tabControl1");
            Assert.Equal(1, tabs.TabPages.Count);
            Assert.Equal("房间类型", tabs.TabPages[0].Text);
        }
    }
}
