/*
 * Tests adding, editing, finding, marking and deleting rooms, checking the database through
 * RoomBLL and HotelIntoBLL as well as the room board of a main window. LoadMain runs the main
 * form's load handler without showing the form, and GetRoomControl reads the board, returning null
 * for a room that is not displayed. Forms that change rooms are given main as owner where the test
 * checks the board afterwards. Each test that loads a main window disposes it at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class RoomTests : TestBase
    {
        /// <summary>A loaded main window of the test hotel (never Close() it: its FormClosed exits the process).</summary>
        private frmMain LoadMain()
        {
            frmMain main = new frmMain(Admin);
            Ui.Click(main, "frmMain_Load");
            return main;
        }

        /// <summary>
        /// Returns a count label's text as displayed. In these tests labRoomCount follows all
        /// rooms, labRoomCount1 the 空房 rooms and labRoomCount2 the 脏房 rooms.
        /// </summary>
        private string Count(frmMain main, string label)
        {
            return Ui.Get<Label>(main, label).Text;
        }

        [Fact]
        public void AddRoomWithTypeFromDictionaryShowsOnBoardWithItsId()
        {
            frmMain main = LoadMain();
            frmRoomAdd f = new frmRoomAdd(Hotel, Admin) { Owner = main };
            // The type is stored first. Invoking the dictionary's closing handler with f as owner
            // then leaves f's type box showing it.
            new RoomTypeBLL().Add(new RoomTypeModel { Hid = Hotel.Id, Name = "豪华间" });
            frmDictionary dict = new frmDictionary(Hotel, Admin, "roomtype") { Owner = f };
            // The closing handler takes FormClosingEventArgs, so the sender and arguments are
            // passed explicitly instead of the EventArgs.Empty that Click would supply.
            Ui.Click(dict, "frmDictionary_FormClosing", DialogResult.Yes, dict, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal("豪华间", Ui.Get<ComboBox>(f, "cbType").Text);

            Ui.Set(f, "txtNum", "801");
            Ui.Set(f, "txtPrice", "300");
            Ui.Set(f, "txtMemberPrice", "250");
            Ui.Set(f, "txtStagePrice", "120");
            Assert.Contains("添加房间成功！", Ui.Click(f, "btnSave_Click"));

            RoomModel room = new RoomBLL().GetModel(Hotel.Id, "801");
            Assert.Equal("空房", room.status);
            Assert.Equal("豪华间", room.type);
            Assert.Equal(300m, room.price);
            // The new room reaches main's board with its database id, and both the total and the
            // empty counts become 1.
            Assert.Equal(room.id, main.GetRoomControl("801").CurrentRoomModel.id);
            Assert.Equal("1", Count(main, "labRoomCount"));
            Assert.Equal("1", Count(main, "labRoomCount1"));
            main.Dispose();
        }

        [Fact]
        public void AddRoomRejectsEmptyNumberBadPriceAndTakenNumber()
        {
            AddRoom("802");
            frmRoomAdd f = new frmRoomAdd(Hotel, Admin);
            Ui.Set(f, "txtPrice", "300");
            Ui.Set(f, "txtMemberPrice", "250");
            Ui.Set(f, "txtStagePrice", "120");
            // Checks run in order: empty number, then a non-numeric price, then a number already
            // taken. Only the room added beforehand exists afterwards.
            Assert.Equal(new[] { "房间号不能为空！" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtNum", "803");
            Ui.Set(f, "txtMemberPrice", "abc");
            Assert.Equal(new[] { "房间价格必须是数字！" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtNum", "802");
            Ui.Set(f, "txtMemberPrice", "250");
            Assert.Equal(new[] { "此房间号已存在！" }, Ui.Click(f, "btnSave_Click"));
            Assert.Equal(1, new RoomBLL().GetRecordCount(Hotel.Id, ""));
        }

        [Fact]
        public void EditRoomRenumbersWithItsStaysAndShowsOnBoard()
        {
            AddRoom("101");
            HotelIntoBLL intoBLL = new HotelIntoBLL();
            // This past stay is recorded against 101 and must follow the room when it is
            // renumbered.
            intoBLL.Add(new HotelIntoModel { Hid = Hotel.Id, Mid = "", RoomNum = "101", IntoTime = DateTime.Now.AddDays(-3), LeaveTime = DateTime.Now.AddDays(-2), PayType = "现金", Price = 200, TotalPrice = 200, Point = 0, Foregift = 0, PointID = 0 });
            frmMain main = LoadMain();
            frmRoomEdit f = new frmRoomEdit(main.GetRoomControl("101").CurrentRoomModel, Hotel, Admin) { Owner = main };
            Assert.Equal("200.00", Ui.Get<TextBox>(f, "txtPrice").Text);
            Ui.Set(f, "txtNum", "909");
            Ui.Set(f, "txtPrice", "350");
            // a save the database refuses leaves the board's room as it was, and the retry still moves the stays
            Refused("update", "room", () => Assert.Equal(new[] { "修改房间信息失败！refused" }, Ui.Click(f, "btnSave_Click")));
            Assert.Equal(200m, main.GetRoomControl("101").CurrentRoomModel.price);
            // The retry renumbers 101 to 909 and moves the stay with it: one stay under 909 and
            // none under 101, and the board's control now shows 909.
            Assert.Contains("修改房间信息成功！", Ui.Click(f, "btnSave_Click"));

            RoomModel room = new RoomBLL().GetModel(Hotel.Id, "909");
            Assert.Equal(350m, room.price);
            Assert.False(new RoomBLL().Exists(Hotel.Id, "101"));
            Assert.Equal(1, intoBLL.GetRecordCount(Hotel.Id, "roomnum='909'"));
            Assert.Equal(0, intoBLL.GetRecordCount(Hotel.Id, "roomnum='101'"));
            Assert.Equal("909", Ui.Get<Label>(main.GetRoomControl("909"), "labNum").Text);
            main.Dispose();
        }

        [Fact]
        public void EditRoomRejectsAnotherRoomsNumberButKeepsItsOwn()
        {
            RoomModel room = AddRoom("111");
            AddRoom("112");
            frmRoomEdit f = new frmRoomEdit(room, Hotel, Admin);
            Ui.Set(f, "txtNum", "112");
            // Taking another room's number is refused and the stored number stays 111. The second
            // form, built from a fresh model, keeps its own number 111 and passes the duplicate
            // check.
            Assert.Equal(new[] { "此房间号已存在！" }, Ui.Click(f, "btnSave_Click"));
            Assert.Equal("111", new RoomBLL().GetModel(room.id).num);

            f = new frmRoomEdit(new RoomBLL().GetModel(room.id), Hotel, Admin);
            Ui.Set(f, "txtStagePrice", "x");
            Assert.Equal(new[] { "房间价格必须是数字！" }, Ui.Click(f, "btnSave_Click"));
            Ui.Set(f, "txtStagePrice", "90");
            Assert.Contains("修改房间信息成功！", Ui.Click(f, "btnSave_Click"));
            Assert.Equal(90m, new RoomBLL().GetModel(room.id).stageprice);
        }

        [Fact]
        public void FindShowsOneRoomAndUnknownNumberItsMessage()
        {
            AddRoom("201");
            AddRoom("202");
            frmMain main = LoadMain();
            frmRoomFind f = new frmRoomFind(Hotel) { Owner = main };
            Ui.Set(f, "txtNum", "999");
            // An unknown number shows a message and leaves the board as it was. A known number
            // narrows the board to that room, and tsmiRoomShowAll restores every room.
            Assert.Equal(new[] { "没有找到此房间！" }, Ui.Click(f, "btnFind_Click"));
            Assert.NotNull(main.GetRoomControl("201"));

            Ui.Set(f, "txtNum", "202");
            Assert.Empty(Ui.Click(f, "btnFind_Click"));
            Assert.Null(main.GetRoomControl("201"));
            Assert.NotNull(main.GetRoomControl("202"));

            Ui.Click(main, "tsmiRoomShowAll_Click");
            Assert.NotNull(main.GetRoomControl("201"));
            main.Dispose();
        }

        [Fact]
        public void DirtyCleanAndDeleteChangeDatabaseBoardAndCounts()
        {
            RoomModel room = AddRoom("301");
            AddRoom("302");
            frmMain main = LoadMain();
            RoomControl rc = main.GetRoomControl("301");

            // Marking 301 dirty switches its context menu to cmsDirty and moves it from the empty
            // count to the dirty count: 2 empty become 1 empty and 1 dirty. Cleaning reverses this
            // to 2 empty and 0 dirty.
            Ui.Click(rc, "标记为脏房ToolStripMenuItem_Click");
            Assert.Equal("脏房", new RoomBLL().GetModel(room.id).status);
            Assert.Same(Ui.Get<ContextMenuStrip>(rc, "cmsDirty"), rc.ContextMenuStrip);
            Assert.Equal("1", Count(main, "labRoomCount1"));
            Assert.Equal("1", Count(main, "labRoomCount2"));

            Ui.Click(rc, "已打扫干净ToolStripMenuItem_Click");
            Assert.Equal("空房", new RoomBLL().GetModel(room.id).status);
            Assert.Equal("空房", Ui.Get<Label>(rc, "labState").Text);
            Assert.Equal("2", Count(main, "labRoomCount1"));
            Assert.Equal("0", Count(main, "labRoomCount2"));

            // Answering No keeps the room. The default Yes shows only the confirmation box and
            // removes the room from the database, from the board and from the total count.
            Ui.Click(rc, "删除ToolStripMenuItem_Click", DialogResult.No);
            Assert.NotNull(new RoomBLL().GetModel(room.id));
            Assert.Equal(new[] { "确定要删除此房间？" }, Ui.Click(rc, "删除ToolStripMenuItem_Click"));
            Assert.Null(new RoomBLL().GetModel(room.id));
            Assert.Null(main.GetRoomControl("301"));
            Assert.Equal("1", Count(main, "labRoomCount"));
            main.Dispose();
        }

        [Fact]
        public void DeletingTheFoundRoomShowsAllRoomsAgain()
        {
            AddRoom("401");
            AddRoom("402");
            frmMain main = LoadMain();
            // Setting roomNum and calling showRoom narrows the board to 401. Deleting that room
            // brings 402 back rather than leaving the board empty.
            main.roomNum = "401";
            main.showRoom();
            Assert.Equal(new[] { "确定要删除此房间？" }, Ui.Click(main.GetRoomControl("401"), "删除ToolStripMenuItem_Click"));
            Assert.NotNull(main.GetRoomControl("402"));
            Assert.Equal("1", Count(main, "labRoomCount"));
            main.Dispose();
        }

        [Fact]
        public void FrontDeskLosesEditAndDeleteOnEmptyRooms()
        {
            // A 酒店前台 account gets an empty-room menu without edit and delete, but the
            // dirty-marking item stays. The admin's control keeps edit. Both controls are built
            // directly with a null last argument.
            AccountModel desk = new AccountModel { Hid = Hotel.Id, Account = "d", Type = "酒店前台" };
            RoomControl rc = new RoomControl(AddRoom("501"), Hotel, desk, null);
            ToolStripItemCollection items = Ui.Get<ContextMenuStrip>(rc, "cmsEmpty").Items;
            Assert.Null(items["编辑ToolStripMenuItem"]);
            Assert.Null(items["删除ToolStripMenuItem"]);
            Assert.NotNull(items["标记为脏房ToolStripMenuItem"]);
            Assert.NotNull(new RoomControl(AddRoom("502"), Hotel, Admin, null).ContextMenuStrip.Items["编辑ToolStripMenuItem"]);
        }
    }
}
