/*
 * Provides the shared per-test fixture and a reflection-based form driver. xUnit constructs a new
 * test class instance for every test, so the TestBase constructor runs once per test, creating a
 * uniquely named hotel and an unlocked 系统管理员 account whose password is the MD5 of 'pw'. The
 * helpers add rooms and members to that hotel and make the database refuse writes for the length
 * of an action. Parallel execution is disabled for the assembly because the tests share
 * Application.OpenForms, the process environment and database triggers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiriRel.Tests
{
    /// <summary>
    /// Each test works in a hotel of its own, made through HotelBLL, with a 系统管理员 account.
    /// </summary>
    public abstract class TestBase
    {
        protected readonly HotelModel Hotel;
        protected readonly AccountModel Admin;

        protected TestBase()
        {
            // The GUID supplies a 12-hex-digit suffix, so neither the hotel name nor the
            // "a"-prefixed account name repeats across tests or runs.
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            HotelBLL hotelBLL = new HotelBLL();
            hotelBLL.Add(new HotelModel { Name = name, Type = "", Contract = "c", Tel = "1" });
            // The new hotel is found by a like-search on its unique name, and the first row is
            // taken as that hotel.
            Hotel = hotelBLL.GetModel(Convert.ToInt32(hotelBLL.GetListLike("", name).Tables[0].Rows[0]["id"]));
            Admin = new AccountModel { Hid = Hotel.Id, Account = "a" + name, Password = DESEncrypt.MD5("pw"), Type = "系统管理员", Lock = "解锁" };
            new AccountBLL().Add(Admin);
            // Reloading by account and hash gives Admin its database id and the stored fields that
            // the forms and assertions use.
            Admin = new AccountBLL().GetModel(Admin.Account, Admin.Password);
        }

        protected static string NewIDNumber()
        {
            // Eleven digits of the current ticks plus a six-digit random number make 17 digits,
            // and "1" is appended to reach 18 characters. For example, ticks ending 00000012345
            // and random 654321 give 00000012345654321 followed by "1".
            string digits = (DateTime.Now.Ticks % 100000000000L).ToString("D11") + new Random().Next(100000, 999999);
            return digits.Substring(0, 17) + "1";
        }

        /// <summary>A member registered through MemberBLL.</summary>
        protected MemberModel AddMember(string type, decimal money = 0, int point = 0)
        {
            string id = NewIDNumber();
            MemberBLL bll = new MemberBLL();
            // Name and phone are cut from the generated number. The name takes characters 12 to
            // 15, and the phone is "139" plus characters 9 to 16, which makes 11 digits.
            bll.Add(new MemberModel { Hid = Hotel.Id, Name = "客" + id.Substring(12, 4), Password = DESEncrypt.MD5("123456"), IDNumber = id, Phone = "139" + id.Substring(9, 8), Sex = "男", Age = 30, Type = type, Source = "散客", Money = money, Point = point });
            return bll.GetModel(Hotel.Id, id);
        }

        /// <summary>Runs <paramref name="act"/> while the database refuses each <paramref name="change"/> (insert, update) of <paramref name="table"/>.</summary>
        protected static void Refused(string change, string table, Action act)
        {
            // A BEFORE trigger that signals SQLSTATE 45000 makes every matching statement fail
            // with the message "refused", which then appears after the form's failure text. The
            // trigger name depends only on the table, so calls on the same table cannot nest.
            DbHelperMySQL.ExecuteSql("create trigger refuse_" + table + " before " + change + " on " + table + " for each row signal sqlstate '45000' set message_text='refused'");
            try { act(); }
            finally { DbHelperMySQL.ExecuteSql("drop trigger refuse_" + table); }
        }

        /// <summary>A room added through RoomBLL.</summary>
        protected RoomModel AddRoom(string num, string status = "空房")
        {
            RoomBLL bll = new RoomBLL();
            // The fixed prices are 200, 160 and 100, so forms editing such a room start from a
            // price of "200.00".
            bll.Add(new RoomModel { hid = Hotel.Id, num = num, type = "标准间", price = 200, memberprice = 160, stageprice = 100, status = status });
            return bll.GetModel(Hotel.Id, num);
        }
    }

    /// <summary>
    /// Drives a form as a user would: sets its controls, calls its event handlers, and answers the
    /// message boxes it shows (recording their texts) through a timer that ticks in their modal loop.
    /// </summary>
    public static class Ui
    {
        public static T Get<T>(object form, string field)
        {
            // Non-public fields are included because designer controls are private. A wrong name
            // fails the assertion with that name instead of raising a null reference.
            FieldInfo f = form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.True(f != null, "no field " + field);
            return (T)f.GetValue(form);
        }

        public static void Set(object form, string field, string text)
        {
            Get<Control>(form, field).Text = text;
        }

        /// <summary>Calls the handler; every message box is answered with <paramref name="answer"/>. Returns the texts shown.</summary>
        public static List<string> Click(object form, string handler, DialogResult answer = DialogResult.Yes, object sender = null, EventArgs e = null)
        {
            List<string> shown = new List<string>();
            // The timer ticks inside the modal loop of any message box the handler opens, so each
            // box is recorded and then ended by setting its DialogResult.
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += delegate
            {
                // The open forms are copied to a list first because the collection can change
                // while boxes close.
                foreach (Form open in new List<Form>(OpenForms()))
                {
                    // Boxes are recognized by type name, and their text is read from the private
                    // msgbox_text field.
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        shown.Add((string)text.GetValue(open));
                        open.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                Assert.True(m != null, "no handler " + handler);
                ParameterInfo[] ps = m.GetParameters();
                // A handler with no parameters gets no arguments; an event handler gets sender and
                // e, with EventArgs.Empty when no e is given.
                object[] args = ps.Length == 0 ? new object[0] : new object[] { sender, e ?? EventArgs.Empty };
                try
                {
                    m.Invoke(form, args);
                }
                catch (TargetInvocationException ex)
                {
                    // The handler's own exception is rethrown, so a failing test reports it rather
                    // than the reflection wrapper.
                    throw ex.InnerException;
                }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            // The texts come back in the order the boxes appeared; a handler that shows no box
            // gives an empty list.
            return shown;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
            {
                yield return f;
            }
        }
    }
}
