/*
 * Exercises login, logout, password change, the stay-ending alert timer and ID-card reading, each
 * test in the fresh hotel and admin account that the base constructor creates. Each test builds a
 * form, fills its controls through Ui.Set and invokes its handlers through Ui.Click. It then
 * compares the message-box texts returned with the expected sequence, where an empty list means no
 * box appeared. Main windows opened along the way are found through Application.OpenForms and
 * removed with drop in a finally block, so a failed assertion does not leave a visible one for the
 * next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class LoginTests : TestBase
    {
        /// <summary>
        /// Only visible main windows are counted, so a window that has been hidden, as drop and a
        /// logout do, is excluded, and Single() in the tests sees just the one opened by the latest
        /// login.
        /// </summary>
        private static frmMain[] mains()
        {
            return Application.OpenForms.OfType<frmMain>().Where(f => f.Visible).ToArray();
        }

        // A frmMain must never be closed here (its FormClosed ends the process): hide and dispose it.
        private static void drop(Form main)
        {
            main.Hide();
            main.Dispose();
        }

        /// <summary>
        /// The login form is built with both text boxes filled but is never shown; its handler is
        /// invoked directly on it.
        /// </summary>
        private static frmLogin login(string account, string password)
        {
            frmLogin f = new frmLogin();
            Ui.Set(f, "txtAccount", account);
            Ui.Set(f, "txtPassword", password);
            return f;
        }

        [Fact]
        public void LoginChecksFieldsPasswordAndLockThenOpensMain()
        {
            // Rejections are checked in order: empty account, empty password, then a wrong
            // password. Each click yields exactly one box, so the list comparison also proves that
            // no second box followed.
            Assert.Equal(new[] { "登陆帐号不能为空！" }, Ui.Click(login("", "pw"), "btnLogin_Click"));
            Assert.Equal(new[] { "密码不能为空！" }, Ui.Click(login(Admin.Account, ""), "btnLogin_Click"));
            Assert.Equal(new[] { "帐号或密码错误！" }, Ui.Click(login(Admin.Account, "bad"), "btnLogin_Click"));

            // The lock state lives in the stored account, so Admin is written back before trying.
            // With the right password, only the lock message appears and no main window opens.
            Admin.Lock = "锁定";
            new AccountBLL().Update(Admin);
            Assert.Equal(new[] { "此帐号已被锁定，不能登陆！" }, Ui.Click(login(Admin.Account, "pw"), "btnLogin_Click"));
            Assert.Empty(mains());

            // After unlocking, the same password goes through with no box at all. The login form
            // hides, and exactly one visible frmMain carries this admin's id and this hotel.
            Admin.Lock = "解锁";
            new AccountBLL().Update(Admin);
            frmLogin f = login(Admin.Account, "pw");
            Assert.Empty(Ui.Click(f, "btnLogin_Click"));
            frmMain main = mains().Single();
            // drop runs even if an assertion fails, so the main window never outlives the test.
            try
            {
                Assert.False(f.Visible);
                Assert.Equal(Admin.ID, main.CurrentAccount.ID);
                Assert.Equal(Hotel.Name, main.CurrentHotel.Name);
            }
            finally
            {
                drop(main);
            }
        }

        [Fact]
        public void LogoutShowsLoginAndLoggingInAgainOpensOneMain()
        {
            // The test starts from an open main window. leaveSystem hides it and leaves exactly
            // one visible frmLogin, which is found through OpenForms.
            frmMain first = new frmMain(Admin);
            first.Show();
            Ui.Click(first, "leaveSystem");
            Assert.False(first.Visible);
            frmLogin again = Application.OpenForms.OfType<frmLogin>().Single(f => f.Visible);
            Ui.Set(again, "txtAccount", Admin.Account);
            Ui.Set(again, "txtPassword", "pw");
            Ui.Click(again, "btnLogin_Click");
            // After logging in again there is still a single visible main window, and it is a new
            // one; the first has been disposed by then.
            frmMain second = mains().Single();
            try
            {
                Assert.NotSame(first, second);
                Assert.True(first.IsDisposed);
                Assert.False(again.Visible);
            }
            finally
            {
                drop(second);
                // The login form shown by the logout belongs to the test from here on, so it is
                // disposed together with the second main window.
                again.Dispose();
            }
        }

        [Fact]
        public void PasswordChangeChecksOldAndNewThenStoresMD5()
        {
            frmPasswordChange f = new frmPasswordChange(Admin);
            // Validation order: old password first, then an empty new password, then the two new
            // entries disagreeing. None of these attempts changes the stored hash, as the lookup
            // with MD5 of 'pw' confirms.
            Ui.Set(f, "txtOldPassword", "bad");
            Ui.Set(f, "txtPassword", "new");
            Ui.Set(f, "txtPassword1", "new");
            Assert.Equal(new[] { "原密码错误！" }, Ui.Click(f, "btnSave_Click"));

            Ui.Set(f, "txtOldPassword", "pw");
            Ui.Set(f, "txtPassword", "");
            Ui.Set(f, "txtPassword1", "");
            Assert.Equal(new[] { "新密码不能为空！" }, Ui.Click(f, "btnSave_Click"));

            Ui.Set(f, "txtPassword", "new");
            Ui.Set(f, "txtPassword1", "other");
            Assert.Equal(new[] { "两次输入的密码不一致！" }, Ui.Click(f, "btnSave_Click"));
            Assert.NotNull(new AccountBLL().GetModel(Admin.Account, DESEncrypt.MD5("pw")));

            // another hotel's account of the same name has this password: the login could not tell them apart
            new AccountBLL().Add(new AccountModel { Hid = 0, Account = Admin.Account, Password = DESEncrypt.MD5("taken"), Type = "酒店前台", Lock = "解锁" });
            // 'taken' hashes to the same MD5 as the other account's password, so the save is
            // refused with the already-used message.
            Ui.Set(f, "txtPassword", "taken");
            Ui.Set(f, "txtPassword1", "taken");
            Assert.Equal(new[] { "此密码已被使用，请使用其它密码！" }, Ui.Click(f, "btnSave_Click"));

            Ui.Set(f, "txtPassword", "new");
            Ui.Set(f, "txtPassword1", "new");
            // A distinct new password succeeds. The old hash no longer finds the account, the new
            // one does, and the Admin model passed to the form now carries the new MD5 as well.
            Assert.Equal(new[] { "密码修改成功！" }, Ui.Click(f, "btnSave_Click"));
            Assert.Null(new AccountBLL().GetModel(Admin.Account, DESEncrypt.MD5("pw")));
            Assert.NotNull(new AccountBLL().GetModel(Admin.Account, DESEncrypt.MD5("new")));
            Assert.Equal(DESEncrypt.MD5("new"), Admin.Password);
        }

        [Fact]
        public void TimerShowsAlertForStaysEndingWithin30Minutes()
        {
            HotelIntoBLL intoBLL = new HotelIntoBLL();
            AddRoom("A1", "入住");
            AddRoom("A2", "入住");
            // A1 ends 20 minutes from now, inside the 30-minute window, while A2 ends in two
            // hours, so only A1 should be reported.
            intoBLL.Add(new HotelIntoModel { Hid = Hotel.Id, Mid = "0", RoomNum = "A1", IntoTime = DateTime.Now.AddDays(-1), LeaveTime = DateTime.Now.AddMinutes(20), PayType = "现金", Price = 200, TotalPrice = 200 });
            intoBLL.Add(new HotelIntoModel { Hid = Hotel.Id, Mid = "0", RoomNum = "A2", IntoTime = DateTime.Now.AddDays(-1), LeaveTime = DateTime.Now.AddHours(2), PayType = "现金", Price = 200, TotalPrice = 200 });

            frmMain main = new frmMain(Admin);
            main.Show();
            try
            {
                // Invoking the tick handler runs one timer pass without waiting. The alert it
                // opens is owned by main, and both main.AlterRoomNums and the alert's label hold
                // just "A1".
                Ui.Click(main, "tmOrderList_Tick");
                Assert.Equal("A1", main.AlterRoomNums);
                frmRoomAlter alter = Application.OpenForms.OfType<frmRoomAlter>().Single(f => f.Owner == main);
                Assert.Equal("A1", Ui.Get<Label>(alter, "labRoomNums").Text);

                // Closing the alert disposes it rather than only hiding it, so the later check
                // that no frmRoomAlter is open at all is meaningful.
                Ui.Click(alter, "btnClose_Click");
                Assert.True(alter.IsDisposed);
                Ui.Click(main, "tmOrderList_Tick");   // same rooms: no second alert
                Assert.Empty(Application.OpenForms.OfType<frmRoomAlter>());
            }
            finally
            {
                drop(main);
            }
        }

        [Fact]
        public void ReadCardFillsMemberFromCardFileAndFailsWithoutReader()
        {
            // The card reader reads the file named in CVR_CARD_FILE, which holds a name line and
            // an ID-number line. Load initializes the reader and the read button fills the fields
            // from the file.
            string card = Path.GetTempFileName();
            File.WriteAllText(card, "张三丰\n11010519491231002X\n");
            Environment.SetEnvironmentVariable("CVR_CARD_FILE", card);
            try
            {
                frmMemberAdd f = new frmMemberAdd(Hotel);
                Ui.Click(f, "frmMemberAdd_Load");
                Assert.Empty(Ui.Click(f, "btnReadCard_Click"));
                Assert.Equal("张三丰", Ui.Get<TextBox>(f, "txtName").Text);
                Assert.Equal("11010519491231002X", Ui.Get<TextBox>(f, "txtIDNumber").Text);
                // Sex and age come from the ID number. Its birth year is 1949, so the age shown is
                // the current year minus 1949, with no month or day adjustment.
                Assert.True(Ui.Get<RadioButton>(f, "rbSex1").Checked);
                Assert.Equal((DateTime.Now.Year - 1949).ToString(), Ui.Get<TextBox>(f, "txtAge").Text);

                // With the variable cleared, initialization fails on load. The status label shows
                // the failure text and the read button shows the same message instead of filling
                // any field.
                Environment.SetEnvironmentVariable("CVR_CARD_FILE", null);
                frmMemberAdd none = new frmMemberAdd(Hotel);
                Ui.Click(none, "frmMemberAdd_Load");
                Assert.Equal("初始化失败！", Ui.Get<Label>(none, "labCVR").Text);
                Assert.Equal(new[] { "初始化失败！" }, Ui.Click(none, "btnReadCard_Click"));
            }
            finally
            {
                // The variable is cleared here as well because a failing assertion would otherwise
                // leave it set for later tests in this process.
                Environment.SetEnvironmentVariable("CVR_CARD_FILE", null);
                File.Delete(card);
            }
        }
    }
}
