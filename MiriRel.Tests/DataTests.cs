/*
 * These tests run each BLL class against the database through the Hotel, Admin, AddMember and
 * AddRoom that TestBase supplies. Each test writes rows and then reads them back through a
 * different path: a lookup by key, a count with a where fragment, or a paged list. This shows the
 * write reached the table and that the queries filter by hotel. The last test fixes the expected
 * results of the RegRule validators and of DESEncrypt.MD5.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.BLL;
using MiriRel.Common;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    /// <summary>
    /// The reads and writes of each table through BLL, DataAccess, MySqlDAL and MariaDB, and the rules they rest on.
    /// </summary>
    public class DataTests : TestBase
    {
        [Fact]
        public void Hotel_AddFindUpdateDelete()
        {
            HotelBLL bll = new HotelBLL();
            // Hotel is already stored before the test starts, so Exists by its name is true.
            Assert.True(bll.Exists(Hotel.Name));
            Hotel.Type = "快捷";
            Hotel.Tel = "88886666";
            Assert.True(bll.Update(Hotel));
            Assert.Equal("88886666", bll.GetModel(Hotel.Id).Tel);
            // The search uses the new type 快捷 and part of the name (from the third character on).
            // It finds the hotel only if Update saved the type.
            Assert.Equal(1, bll.GetListLike("快捷", Hotel.Name.Substring(2)).Tables[0].Rows.Count);
            Assert.Equal(0, bll.GetListLike("豪华", Hotel.Name).Tables[0].Rows.Count);
            // After the delete, GetModel by the same id returns null instead of a stale model.
            Assert.True(bll.Delete(Hotel.Id));
            Assert.Null(bll.GetModel(Hotel.Id));
        }

        [Fact]
        public void Account_AddFindUpdateDelete()
        {
            AccountBLL bll = new AccountBLL();
            // Accounts are looked up per hotel. The same account name under Hotel.Id + 100000 is
            // not found.
            Assert.True(bll.Exists(Hotel.Id, Admin.Account));
            Assert.False(bll.Exists(Hotel.Id + 100000, Admin.Account));
            // GetModel compares the stored value with an MD5 digest, so a wrong password's digest
            // gives null.
            Assert.Null(bll.GetModel(Admin.Account, DESEncrypt.MD5("wrong")));
            Admin.Lock = "锁定";
            Admin.Password = DESEncrypt.MD5("new");
            // The locked admin is then found only with the digest of the new password. This shows
            // Update wrote both the lock and the password columns.
            Assert.True(bll.Update(Admin));
            Assert.Equal("锁定", bll.GetModel(Admin.Account, DESEncrypt.MD5("new")).Lock);
            // The hotel's only account is Admin, so the list goes from 1 row to 0 after Delete.
            Assert.Equal(1, bll.GetList(Hotel.Id).Tables[0].Rows.Count);
            Assert.True(bll.Delete(Admin.ID));
            Assert.Equal(0, bll.GetList(Hotel.Id).Tables[0].Rows.Count);
        }

        [Fact]
        public void SysConfig_NoRowThenAddAndUpdate()
        {
            SysConfigBLL bll = new SysConfigBLL();
            // The hotel starts with no config row here, so GetModel returns null until Add runs.
            Assert.Null(bll.GetModel(Hotel.Id));
            Assert.True(bll.Add(new SysConfigModel { hid = Hotel.Id, moneytopoint = 2, pointtoservice = 500 }));
            SysConfigModel model = bll.GetModel(Hotel.Id);
            // The values come back as decimals because DataRowToModel uses decimal.Parse; 500 is
            // compared as 500m.
            Assert.Equal(500m, model.pointtoservice);
            model.moneytopoint = 3;
            // Update works because this model's id came from GetModel. The object passed to Add
            // has no id.
            Assert.True(bll.Update(model));
            Assert.Equal(3m, bll.GetModel(Hotel.Id).moneytopoint);
        }

        [Fact]
        public void Member_AddFindUpdateDeleteAndPaging()
        {
            MemberBLL bll = new MemberBLL();
            MemberModel a = AddMember("会员", 100);
            MemberModel b = AddMember("普客");
            MemberModel c = AddMember("会员");
            Assert.True(bll.Exists(Hotel.Id, a.IDNumber));
            Assert.Equal(a.ID, bll.GetModelByPhone(Hotel.Id, a.Phone).ID);
            Assert.Equal(a.ID, bll.GetModelByName(Hotel.Id, a.Name).ID);
            a.Money = 150.5m;
            Assert.True(bll.Update(a));
            Assert.Equal(150.5m, bll.GetModel(a.ID).Money);

            // Two of the three members have type 会员, so the filtered count is 2 and the unfiltered
            // count is 3.
            Assert.Equal(2, bll.GetRecordCount(Hotel.Id, "会员", ""));
            Assert.Equal(3, bll.GetRecordCount(Hotel.Id, ""));
            // Paging by id with a page size of 2: page 1 holds a and b, and page 2 holds only c.
            // With 3 rows that means pages of 2 and 1.
            DataTable page1 = bll.GetList(Hotel.Id, "", "id", 1, 2).Tables[0];
            DataTable page2 = bll.GetList(Hotel.Id, "", "id", 2, 2).Tables[0];
            Assert.Equal(new[] { a.ID, b.ID }, new[] { Convert.ToInt32(page1.Rows[0]["id"]), Convert.ToInt32(page1.Rows[1]["id"]) });
            Assert.Equal(c.ID, Convert.ToInt32(page2.Rows[0]["id"]));
            // The type filter 普客 matches only b.
            Assert.Equal(1, bll.GetList(Hotel.Id, "普客", "", "", 1, 10).Tables[0].Rows.Count);
            // The caller adds the % wildcards itself. a's name matches a single member.
            Assert.Equal(1, bll.GetListLike(Hotel.Id, "%" + a.Name + "%", "", 1, 10).Tables[0].Rows.Count);
            // The phone is matched from its fourth character on, which still finds only a.
            Assert.Equal(1, bll.GetListLikePhone(Hotel.Id, "%" + a.Phone.Substring(3) + "%", "", 1, 10).Tables[0].Rows.Count);

            Assert.True(bll.Delete(c.ID));
            Assert.Null(bll.GetModel(c.ID));
        }

        [Fact]
        public void Member_DeleteListSkipsWhatIsNotANumber()
        {
            MemberBLL bll = new MemberBLL();
            MemberModel a = AddMember("会员");
            MemberModel b = AddMember("会员");
            // No item in this list is a plain number, so nothing is deleted and DeleteList returns
            // false.
            Assert.False(bll.DeleteList("x,1 or 1=1"));
            // The list holds a's id, b's id in single quotes, and a word. The count drops to 0
            // afterwards, so both ids were used and the word was skipped.
            Assert.True(bll.DeleteList(a.ID + ",'" + b.ID + "',drop"));
            Assert.Equal(0, bll.GetRecordCount(Hotel.Id, ""));
        }

        [Fact]
        public void Room_AddFindUpdateDelete()
        {
            RoomBLL bll = new RoomBLL();
            // AddRoom's second argument sets the status. Room 101 keeps the default, and 102 is
            // added as 入住.
            RoomModel room = AddRoom("101");
            AddRoom("102", "入住");
            Assert.True(bll.Exists(Hotel.Id, "101"));
            Assert.False(bll.Exists(Hotel.Id, "103"));
            room.status = "脏房";
            room.price = 288;
            Assert.True(bll.Update(room));
            Assert.Equal(288m, bll.GetModel(room.id).price);
            // The count takes a raw where fragment. After the update only room 101 has status 脏房.
            Assert.Equal(1, bll.GetRecordCount(Hotel.Id, "status='脏房'"));
            Assert.Equal(2, bll.GetModelList(Hotel.Id, "").Count);
            // Only room 102 was added with 入住, so it is the single row.
            Assert.Equal("102", bll.GetList(Hotel.Id, "status='入住'").Tables[0].Rows[0]["num"]);
            Assert.True(bll.Delete(room.id));
            // Looking up by hotel and room number returns null once room 101 has been deleted.
            Assert.Null(bll.GetModel(Hotel.Id, "101"));
        }

        [Fact]
        public void Types_AddFindUpdateDelete()
        {
            HotelTypeBLL hotelTypes = new HotelTypeBLL();
            // Hotel types are looked up by name alone across all hotels. The name is built from
            // Hotel.Name so it stays apart from other hotels' types.
            string name = "H" + Hotel.Name.Substring(1, 8);
            hotelTypes.Add(new HotelTypeModel { Hid = Hotel.Id, Name = name });
            Assert.True(hotelTypes.Exists(name));
            // GetAllList covers every hotel, so the new type's row is picked out by name with
            // DataTable.Select.
            DataRow[] rows = hotelTypes.GetAllList().Tables[0].Select("name='" + name + "'");
            HotelTypeModel hotelType = hotelTypes.GetModel(Convert.ToInt32(rows[0]["id"]));
            hotelType.Name = name + "x";
            Assert.True(hotelTypes.Update(hotelType));
            // After the rename to name + "x", the old name no longer exists.
            Assert.False(hotelTypes.Exists(name));
            Assert.True(hotelTypes.Delete(hotelType.ID));

            RoomTypeBLL roomTypes = new RoomTypeBLL();
            roomTypes.Add(new RoomTypeModel { Hid = Hotel.Id, Name = "大床房" });
            Assert.True(roomTypes.Exists(Hotel.Id, "大床房"));
            // Room-type existence is checked per hotel, so an unrelated hotel id finds nothing.
            Assert.False(roomTypes.Exists(Hotel.Id + 100000, "大床房"));
            // This hotel has exactly one room type, so Rows[0] is the one just added.
            RoomTypeModel roomType = roomTypes.GetModel(Convert.ToInt32(roomTypes.GetAllList(Hotel.Id).Tables[0].Rows[0]["id"]));
            roomType.Name = "双床房";
            Assert.True(roomTypes.Update(roomType));
            Assert.Equal("双床房", roomTypes.GetModel(roomType.ID).Name);
            Assert.True(roomTypes.Delete(roomType.ID));
            Assert.Equal(0, roomTypes.GetAllList(Hotel.Id).Tables[0].Rows.Count);
        }

        [Fact]
        public void MoneyRecord_Add()
        {
            MemberModel m = AddMember("会员");
            Assert.True(new MoneyRecordBLL().Add(new MoneyRecordModel { Mid = m.ID, OppDate = DateTime.Now, OppNum = 88, Aid = Admin.ID }));
            // The record is checked by summing oppnum for the member directly in the table. A
            // result of 88 means exactly this one row.
            Assert.Equal(88m, Convert.ToDecimal(DbHelperMySQL.GetSingle("select sum(oppnum) from moneyrecord where mid=" + m.ID)));
        }

        /// <summary>
        /// Builds a stay without saving it. Mid holds the member's ID number and PointID the
        /// member's row id. Price and TotalPrice are both set to total, which defaults to 100.
        /// </summary>
        private HotelIntoModel stay(string roomnum, MemberModel m, DateTime into, DateTime leave, decimal total = 100)
        {
            return new HotelIntoModel { Hid = Hotel.Id, Mid = m.IDNumber, RoomNum = roomnum, IntoTime = into, LeaveTime = leave, PayType = "现金", Price = total, TotalPrice = total, PointID = m.ID };
        }

        [Fact]
        public void HotelInto_AddFindUpdateDeleteAndCounts()
        {
            HotelIntoBLL bll = new HotelIntoBLL();
            MemberModel m = AddMember("会员");
            AddRoom("201", "入住");
            DateTime now = DateTime.Now;
            // With no stays, GetMoney returns 0.
            Assert.Equal(0, bll.GetMoney(Hotel.Id, ""));
            Assert.True(bll.Add(stay("201", m, now.AddHours(-1), now.AddDays(1), 150)));
            HotelIntoModel last = bll.GetLastModel(Hotel.Id, "201");
            Assert.Equal(150m, last.TotalPrice);
            last.Foregift = 300;
            Assert.True(bll.Update(last));
            Assert.Equal(300, bll.GetModel(last.ID).Foregift);
            // GetMoney is compared as a double. 150 is the total of the one stay.
            Assert.Equal(150d, bll.GetMoney(Hotel.Id, ""));
            Assert.Equal(1, bll.GetRecordCount(Hotel.Id, "roomnum='201'"));
            Assert.Equal(m.Name, bll.GetListForCount(Hotel.Id, "").Tables[0].Rows[0]["name"]);
            Assert.Equal("201", bll.GetListOfToday(Hotel.Id, "").Tables[0].Rows[0]["roomnum"]);
            // The stay started an hour ago, so the range from one day ago to now contains it.
            Assert.Equal(1, bll.GetList(Hotel.Id, "", now.AddDays(-1), now, 1, 10).Tables[0].Rows.Count);
            // This range contains the stay's end (tomorrow) but not its start, and it returns
            // nothing. An end time inside the range is not enough for a match.
            Assert.Equal(0, bll.GetList(Hotel.Id, "", now, now.AddDays(1), 1, 10).Tables[0].Rows.Count);
            // Renaming room 201 to 202 moves its stays, so nothing is left under 201.
            Assert.True(bll.UpdateRoomName(Hotel.Id, "201", "202"));
            Assert.Null(bll.GetLastModel(Hotel.Id, "201"));
            Assert.True(bll.Delete(last.ID));
            Assert.False(bll.Exists(last.ID));
        }

        [Fact]
        public void HotelInto_DayWindowsAndPaging()
        {
            HotelIntoBLL bll = new HotelIntoBLL();
            MemberModel m = AddMember("会员");
            DateTime day = DateTime.Today.AddDays(3);
            // Three stays in room 301 around a day three days from now. The first ends half an
            // hour into that day, the second shortly before its end, and the third starts at
            // midnight and ends a minute into the next day.
            bll.Add(stay("301", m, day.AddDays(-1), day.AddHours(0.5)));
            bll.Add(stay("301", m, day.AddDays(-1), day.AddHours(23.9)));
            bll.Add(stay("301", m, day, day.AddDays(1).AddMinutes(1)));
            // For noon of that day, two of the three stays are returned. The test then matches
            // GetModel at the day's start to the first of them, and page 2 of the size-2 list to
            // the second.
            List<HotelIntoModel> models = bll.GetModels(Hotel.Id, "301", day.AddHours(12));
            Assert.Equal(2, models.Count);
            Assert.Equal(models[0].ID, bll.GetModel(Hotel.Id, "301", day).ID);
            // Two days later no stay applies. Both GetModel and GetModels return null; GetModels
            // does not return an empty list.
            Assert.Null(bll.GetModel(Hotel.Id, "301", day.AddDays(2)));
            Assert.Null(bll.GetModels(Hotel.Id, "301", day.AddDays(2)));

            DataTable page2 = bll.GetList(Hotel.Id, "", 2, 2).Tables[0];
            Assert.Equal(1, page2.Rows.Count);
            Assert.Equal(models[1].ID, Convert.ToInt32(page2.Rows[0]["id"]));
        }

        [Fact]
        public void HotelInto_DeleteLaterAndLastByIDNumber()
        {
            HotelIntoBLL bll = new HotelIntoBLL();
            MemberModel m = AddMember("普客");
            DateTime now = DateTime.Now;
            // A stay that ended five minutes ago is not current, so GetLastModelByIDNumber returns
            // null.
            bll.Add(stay("401", m, now.AddDays(-2), now.AddMinutes(-5)));
            Assert.Null(bll.GetLastModelByIDNumber(Hotel.Id, m.IDNumber));
            // This stay is current (it started a minute ago and ends tomorrow), and the next one
            // starts tomorrow.
            bll.Add(stay("401", m, now.AddMinutes(-1), now.AddDays(1)));
            bll.Add(stay("401", m, now.AddDays(1), now.AddDays(2)));
            Assert.Equal("401", bll.GetLastModelByIDNumber(Hotel.Id, m.IDNumber).RoomNum);

            // Exactly one of the three stays is removed, leaving 2. Of the three, only the stay
            // added last starts after now.
            Assert.True(bll.Delete(Hotel.Id, "401", now));
            Assert.Equal(2, bll.GetRecordCount(Hotel.Id, "roomnum='401'"));
            // Nothing is left to remove, so the second call returns false.
            Assert.False(bll.Delete(Hotel.Id, "401", now));
            // DeleteHotel removes every remaining stay of the hotel, so the unfiltered count drops
            // to 0.
            Assert.True(bll.DeleteHotel(Hotel.Id));
            Assert.Equal(0, bll.GetRecordCount(Hotel.Id, ""));
        }

        [Fact]
        public void OrderList_GetModelIsTheOpenOrderAndGetLastModelTheLatest()
        {
            OrderListBLL bll = new OrderListBLL();
            MemberModel m = AddMember("会员");
            // Orders are looked up by room number alone, so the number is built from Hotel.Name to
            // keep it apart from other hotels' rooms.
            string num = "O" + Hotel.Name.Substring(1, 8);
            RoomModel room = AddRoom(num);
            DateTime now = DateTime.Now;
            Assert.True(bll.Add(new OrderListModel { Hid = Hotel.Id, Mid = m.ID, Rid = room.id, IntoTime = now, LeaveTime = now.AddDays(1), Status = "未处理" }));
            OrderListModel open = bll.GetModel(num);
            bll.Add(new OrderListModel { Hid = Hotel.Id, Mid = m.ID, Rid = room.id, IntoTime = now, LeaveTime = now.AddDays(1), Status = "无效" });
            // The room has an open order and an invalid one. GetModel still returns the open
            // order.
            Assert.Equal(open.ID, bll.GetModel(num).ID);
            // GetLastModel returns the most recently added order, which is the 无效 one.
            Assert.Equal("无效", bll.GetLastModel(num).Status);

            // The where fragment must use the o alias. The joined rows include the room number and
            // the member's phone.
            DataTable list = bll.GetList(Hotel.Id, "o.status='未处理'").Tables[0];
            Assert.Equal(num, list.Rows[0]["roomnum"]);
            Assert.Equal(m.Phone, list.Rows[0]["phone"]);
            // The count's fragment has no alias: status='未处理'.
            Assert.Equal(1, bll.GetRecordCount(Hotel.Id, "status='未处理'"));

            open.Status = "已处理";
            Assert.True(bll.Update(open));
            // Once the only open order is 已处理, GetModel finds none.
            Assert.Null(bll.GetModel(num));
        }

        [Fact]
        public void RegRuleAndMD5()
        {
            // ID numbers have 18 characters. A final uppercase X is accepted; a lowercase x, 19
            // characters, or a leading X are rejected.
            Assert.True(RegRule.IsIDNumber("11010519491231002X"));
            Assert.True(RegRule.IsIDNumber("110105194912310021"));
            Assert.False(RegRule.IsIDNumber("11010519491231002x"));
            Assert.False(RegRule.IsIDNumber("1101051949123100211"));
            Assert.False(RegRule.IsIDNumber("X10105194912310021"));
            // Mobiles have 11 digits and start with 1.
            Assert.True(RegRule.IsMobile("13912345678"));
            Assert.False(RegRule.IsMobile("23912345678"));
            Assert.False(RegRule.IsMobile("1391234567"));
            // Any string of digits passes, including one with a leading zero. An empty string does
            // not.
            Assert.True(RegRule.IsNumber("0123"));
            Assert.False(RegRule.IsNumber("12a"));
            Assert.False(RegRule.IsNumber(""));
            // MD5 is expected as lowercase hex, the same form the account tests pass to GetModel.
            Assert.Equal("21232f297a57a5a743894a0e4a801fc3", DESEncrypt.MD5("admin"));
        }
    }
}
