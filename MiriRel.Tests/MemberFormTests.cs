/*
 * Covers the member forms: deposit, registration and lookup, the paged and filtered member list
 * with its lock, unlock, delete and deposit actions, the deposit-by-lookup form, and the points
 * rule. Forms are driven through Ui.Set and Ui.Click, and results are read back from the controls
 * and from the database through MemberBLL, SysConfigBLL or direct SQL. When a handler opens
 * another form modally, withDialog reaches that form from a timer while the handler is still
 * blocked in the modal loop. Members come from AddMember with generated ID numbers, so the counts
 * asserted are those of the per-test hotel only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.DBHelper;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class MemberFormTests : TestBase
    {
        /// <summary>While <paramref name="click"/> runs, the first shown form of type T is handed to <paramref name="act"/>.</summary>
        private static List<string> withDialog<T>(Func<List<string>> click, Action<T> act) where T : Form
        {
            // The tick runs on the UI thread inside the nested message loop of the modal dialog,
            // so act can call the dialog's handlers while click has not yet returned. The timer
            // stops before act runs, so act is applied once to one form even if it takes longer
            // than the interval.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only a visible instance matches. A form of type T that was created but not
                    // yet shown, like the one handed to ShowDialog, is skipped until it appears.
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        act((T)f);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                // click returns only after the modal dialog has closed, which act has to bring
                // about.
                return click();
            }
            finally
            {
                // Stopping here also covers a click that never showed a T, so the timer cannot
                // fire into later tests.
                timer.Stop();
                timer.Dispose();
            }
        }

        private static void deposit(frmMemberMoneyAdd f, string money)
        {
            // The dialog's own message boxes are answered by the timer of this nested Ui.Click.
            Ui.Set(f, "txtMoney", money);
            Ui.Click(f, "btnOpp_Click");
        }

        private static decimal moneyOf(MemberModel m)
        {
            // The balance is read fresh from the database because the test's model is not updated
            // by the forms. .Value requires the stored balance to be non-null.
            return new MemberBLL().GetModel(m.ID).Money.Value;
        }

        private static string recordAccounts(MemberModel m)
        {
            // Gives the account ids of the member's money records, comma-joined in insertion
            // order. One deposit by Admin reads as Admin's id, and two would read "id,id". The
            // null check turns a missing result into an empty string.
            object aids = DbHelperMySQL.GetSingle("select group_concat(aid order by id) from moneyrecord where mid=" + m.ID);
            return aids == null ? "" : aids.ToString();
        }

        private static DataGridView grid(frmMemberList f)
        {
            return Ui.Get<DataGridView>(f, "dvMember");
        }

        private static void select(frmMemberList f, params int[] rows)
        {
            // The selection is cleared before the given rows are marked, so select(f) with no rows
            // leaves nothing selected.
            grid(f).ClearSelection();
            foreach (int i in rows)
            {
                grid(f).Rows[i].Selected = true;
            }
        }

        [Fact]
        public void DepositRaisesMoneyAndWritesRecord()
        {
            MemberModel m = AddMember("会员");
            frmMemberMoneyAdd f = new frmMemberMoneyAdd(Admin, m);
            // Non-numeric input is refused before anything is written.
            Ui.Set(f, "txtMoney", "abc");
            Assert.Equal(new[] { "请输入一个有效的整数！" }, Ui.Click(f, "btnOpp_Click"));
            Ui.Set(f, "txtMoney", "50");
            var shown = Ui.Click(f, "btnOpp_Click");
            Assert.Contains("会员充值成功！", shown);
            Assert.Equal(50m, new MemberBLL().GetModel(m.ID).Money);
            Assert.Equal(Admin.ID.ToString(), recordAccounts(m));
            // a deposit the database refuses, then tried again, is credited once
            Refused("update", "member", () => Assert.Contains("充值失败！refused", Ui.Click(f, "btnOpp_Click")));
            // The retry reuses the 50 still in txtMoney and the refused attempt adds nothing, so
            // 50 + 50 = 100 is the expected balance.
            Ui.Click(f, "btnOpp_Click");
            Assert.Equal(100m, moneyOf(m));
        }

        [Fact]
        public void AddMemberChecksFieldsAndRefusesDuplicate()
        {
            string id = NewIDNumber();
            frmMemberAdd f = new frmMemberAdd(Hotel);
            // Validation order: missing ID details first, then ID-number format, then phone
            // format. Each later step fixes only the field that failed before.
            Assert.Equal(new[] { "会员身份证信息不能为空！" }, Ui.Click(f, "btnAddMember_Click"));
            Ui.Set(f, "txtIDNumber", "12345");
            Ui.Set(f, "txtName", "张三");
            Ui.Set(f, "txtPhone", "13812345678");
            Ui.Set(f, "cbSource", "散客");
            Ui.Set(f, "txtAge", "30");
            Assert.Equal(new[] { "不是一个有效的身份证号！" }, Ui.Click(f, "btnAddMember_Click"));
            Ui.Set(f, "txtIDNumber", id);
            Ui.Set(f, "txtPhone", "12345");
            Assert.Equal(new[] { "不是一个有效的电话号码！" }, Ui.Click(f, "btnAddMember_Click"));
            Ui.Set(f, "txtPhone", "13812345678");
            // added in the dialog as frmMain opens it; closing it gives the main window back
            Form main = new Form();
            main.Show();
            // The lambda returns null because ShowDialog yields a DialogResult rather than
            // messages; the texts come from the Click made inside act.
            List<string> shown = null;
            withDialog<frmMemberAdd>(() => { f.ShowDialog(main); return null; }, d => shown = Ui.Click(d, "btnAddMember_Click"));
            Assert.Equal(new[] { "注册会员成功！网站登陆密码默认为手机号码后6位！" }, shown);
            Assert.True(main.Enabled);
            main.Close();

            // Registration stores type 会员 and a website password hashed from the last six phone
            // digits, so 13812345678 gives MD5 of "345678".
            MemberModel m = new MemberBLL().GetModel(Hotel.Id, id);
            Assert.Equal("张三", m.Name);
            Assert.Equal("会员", m.Type);
            Assert.Equal(DESEncrypt.MD5("345678"), m.Password);

            // the same ID number again is refused
            frmMemberAdd f2 = new frmMemberAdd(Hotel);
            Ui.Set(f2, "txtIDNumber", id);
            Ui.Set(f2, "txtName", "李四");
            Ui.Set(f2, "txtPhone", "13812345679");
            Ui.Set(f2, "cbSource", "散客");
            Ui.Set(f2, "txtAge", "30");
            Assert.Equal(new[] { "此身份证信息已在本酒店注册！请通过会员列表查找此会员" }, Ui.Click(f2, "btnAddMember_Click"));
            // The count stays at 1, so the refused duplicate wrote nothing.
            Assert.Equal(1, new MemberBLL().GetRecordCount(Hotel.Id, ""));
        }

        [Fact]
        public void FindMemberByIDNumberPhoneAndName()
        {
            // The target member has balance 20 and 5 points, shown as "20.00" and "5". The second
            // member is there so that the lookup has a member it must not pick.
            MemberModel m = AddMember("会员", 20, 5);
            AddMember("会员");
            frmMemberFind f = new frmMemberFind(Hotel, Admin);
            // ID number, phone and name are each tried as the key on the same form, and each must
            // find the same member without any message box.
            foreach (string key in new[] { m.IDNumber, m.Phone, m.Name })
            {
                Ui.Set(f, "txtKey", key);
                Assert.Empty(Ui.Click(f, "btnFind_Click"));
                Assert.Equal(m.Name, Ui.Get<Label>(f, "labName").Text);
                Assert.Equal(m.Phone, Ui.Get<Label>(f, "labPhone").Text);
                Assert.Equal(m.IDNumber, Ui.Get<Label>(f, "labIDNumber").Text);
                Assert.Equal("20.00", Ui.Get<Label>(f, "labMoney").Text);
                Assert.Equal("5", Ui.Get<Label>(f, "labPoint").Text);
            }
            // An unknown key shows the not-found message and clears the previous result, so
            // labName goes back to empty.
            Ui.Set(f, "txtKey", "无此人");
            Assert.Equal(new[] { "没有找到此会员！" }, Ui.Click(f, "btnFind_Click"));
            Assert.Equal("", Ui.Get<Label>(f, "labName").Text);
        }

        [Fact]
        public void MemberListPagesFiltersByTypeAndSearchesByName()
        {
            // This creates 13 members: 11 of type 会员, including first, and 2 of type 普客. With 10
            // rows per page that gives 2 pages, 10 rows on the first and 3 on the second.
            MemberModel first = AddMember("会员");
            for (int i = 0; i < 10; i++)
            {
                AddMember("会员");
            }
            AddMember("普客");
            MemberModel guest = AddMember("普客");

            frmMemberList f = new frmMemberList(Hotel, Admin, "");
            Assert.Equal(10, grid(f).Rows.Count);
            Assert.Equal("第1/2页 共13条", Ui.Get<Label>(f, "labPage").Text);
            // Next is pressed twice. The second press on the last page keeps it there, so page 2
            // still shows its 3 rows.
            Ui.Click(f, "btnNext_Click");
            Ui.Click(f, "btnNext_Click");
            Assert.Equal(3, grid(f).Rows.Count);
            Assert.Equal("第2/2页 共13条", Ui.Get<Label>(f, "labPage").Text);
            Ui.Click(f, "btnPrev_Click");
            // Back on page 1, the earliest-added member is in the first row.
            Assert.Equal(first.ID, Convert.ToInt32(grid(f).Rows[0].Cells["MemberID"].Value));

            Ui.Get<ComboBox>(f, "cbType").SelectedItem = "普客";
            Ui.Click(f, "btnSearch_Click");
            Assert.Equal("第1/1页 共2条", Ui.Get<Label>(f, "labPage").Text);
            Assert.Equal(2, grid(f).Rows.Count);
            Assert.Equal("普客", grid(f).Rows[0].Cells["MemberType"].Value);
            Ui.Get<ComboBox>(f, "cbType").SelectedItem = "会员";
            Ui.Click(f, "btnSearch_Click");
            // Filtering to 会员 leaves 11 of the 13 members, which again spans two pages.
            Assert.Equal("第1/2页 共11条", Ui.Get<Label>(f, "labPage").Text);

            // The name filter combines with the type filter. The 普客 guest's name under type 会员
            // finds nothing, and under 全部 it finds the guest.
            Ui.Set(f, "txtName", guest.Name);
            Ui.Click(f, "btnSearch_Click");
            Assert.Equal(0, grid(f).Rows.Count);
            Ui.Get<ComboBox>(f, "cbType").SelectedItem = "全部";
            Ui.Click(f, "btnSearch_Click");
            Assert.Equal(guest.ID, Convert.ToInt32(grid(f).Rows[0].Cells["MemberID"].Value));

            // A non-empty third constructor argument acts as an initial name search.
            frmMemberList byKey = new frmMemberList(Hotel, Admin, first.Name);
            Assert.Equal(first.ID, Convert.ToInt32(grid(byKey).Rows[0].Cells["MemberID"].Value));
        }

        [Fact]
        public void MemberListLocksUnlocksAndDeletesSelected()
        {
            MemberModel a = AddMember("会员");
            MemberModel b = AddMember("会员");
            MemberModel c = AddMember("普客");
            MemberBLL bll = new MemberBLL();
            frmMemberList f = new frmMemberList(Hotel, Admin, "");

            // Rows follow insertion order here: rows 0 and 1 are a and b, and row 2 is c. Lock
            // acts on every selected row and refreshes the grid's lock column.
            select(f, 0, 1);
            Assert.Equal(new[] { "锁定会员成功！" }, Ui.Click(f, "btnLock_Click"));
            Assert.Equal("锁定", bll.GetModel(a.ID).Lock);
            Assert.Equal("锁定", bll.GetModel(b.ID).Lock);
            Assert.Equal("解锁", bll.GetModel(c.ID).Lock);
            Assert.Equal("锁定", grid(f).Rows[1].Cells["MemberLock"].Value);
            select(f, 1);
            Ui.Click(f, "btnUnlock_Click");
            Assert.Equal("锁定", bll.GetModel(a.ID).Lock);
            Assert.Equal("解锁", bll.GetModel(b.ID).Lock);

            select(f);
            Assert.Equal(new[] { "请选中要删除的会员！" }, Ui.Click(f, "btnDelete_Click"));
            select(f, 0, 2);
            // Answering No to the confirmation deletes nothing.
            Ui.Click(f, "btnDelete_Click", DialogResult.No);
            Assert.Equal(3, bll.GetRecordCount(Hotel.Id, ""));
            // The default Yes deletes both selected members, a and c, and reloads the grid,
            // leaving only b.
            Assert.Contains("删除会员成功！", Ui.Click(f, "btnDelete_Click"));
            Assert.Null(bll.GetModel(a.ID));
            Assert.Null(bll.GetModel(c.ID));
            Assert.Equal(1, grid(f).Rows.Count);
            Assert.Equal(b.ID, Convert.ToInt32(grid(f).Rows[0].Cells["MemberID"].Value));
        }

        [Fact]
        public void DepositFromMemberListRefreshesTheList()
        {
            AddMember("会员");
            MemberModel m = AddMember("会员", 10);
            frmMemberList f = new frmMemberList(Hotel, Admin, "");
            f.Show();
            select(f, 0, 1);
            // Selecting two members is refused because a deposit needs exactly one.
            Assert.Equal(new[] { "请选中一个要充值的会员！" }, Ui.Click(f, "btnMoneyAdd_Click"));
            select(f, 1);
            // The balance of 10 plus the 30 entered in the dialog gives 40, both in the database
            // and in row 1 of the refreshed grid. The list form is enabled again once the dialog
            // has closed.
            withDialog<frmMemberMoneyAdd>(() => Ui.Click(f, "btnMoneyAdd_Click"), d => deposit(d, "30"));
            Assert.Equal(40m, moneyOf(m));
            Assert.Equal(Admin.ID.ToString(), recordAccounts(m));
            Assert.Equal(40m, Convert.ToDecimal(grid(f).Rows[1].Cells["MemberMoney"].Value));
            Assert.True(f.Enabled);
            f.Close();
        }

        [Fact]
        public void DepositFromMemberDepositShowsNewBalance()
        {
            MemberModel m = AddMember("会员", 0, 7);
            frmMemberDeposit f = new frmMemberDeposit(Hotel, Admin);
            // The deposit button needs a found member first. Both the ID number and the phone
            // locate the member, and the last find decides who is credited.
            Assert.Equal(new[] { "请先查询要充值的会员！" }, Ui.Click(f, "btnMoneyAdd_Click"));
            Ui.Set(f, "txtKey", "13000000000");
            Assert.Equal(new[] { "没有找到此会员！" }, Ui.Click(f, "btnFind_Click"));
            Ui.Set(f, "txtKey", m.IDNumber);
            Ui.Click(f, "btnFind_Click");
            Assert.Equal(m.Name, Ui.Get<Label>(f, "labName").Text);
            Ui.Set(f, "txtKey", m.Phone);
            Ui.Click(f, "btnFind_Click");
            Assert.Equal("7", Ui.Get<Label>(f, "labPoint").Text);
            // A fractional amount is accepted: 0 + 25.5 = 25.5, shown with two decimals as
            // "25.50".
            withDialog<frmMemberMoneyAdd>(() => Ui.Click(f, "btnMoneyAdd_Click"), d => deposit(d, "25.5"));
            Assert.Equal(25.5m, moneyOf(m));
            Assert.Equal("25.50", Ui.Get<Label>(f, "labMoney").Text);
            Assert.Equal(Admin.ID.ToString(), recordAccounts(m));
        }

        [Fact]
        public void PointsRuleIsSavedAndReadBack()
        {
            SysConfigBLL bll = new SysConfigBLL();
            frmSysConfig f = new frmSysConfig(Hotel);
            // With no saved rule, the form shows the defaults 1 and 999999.
            Assert.Equal("1", Ui.Get<TextBox>(f, "txtMoneyToPoint").Text);
            Assert.Equal("999999", Ui.Get<TextBox>(f, "txtPointToService").Text);
            Ui.Set(f, "txtPointToService", "many");
            Assert.Equal(new[] { "兑换住房所需积分不是一个有效的数字！" }, Ui.Click(f, "btnSave_Click"));
            // The invalid value was refused before saving, so the hotel still has no sysconfig
            // row.
            Assert.Null(bll.GetModel(Hotel.Id));
            Ui.Set(f, "txtMoneyToPoint", "2");
            Ui.Set(f, "txtPointToService", "500");
            Assert.Equal(new[] { "积分规则保存成功！" }, Ui.Click(f, "btnSave_Click"));
            SysConfigModel saved = bll.GetModel(Hotel.Id);
            Assert.Equal(2m, saved.moneytopoint);
            Assert.Equal(500m, saved.pointtoservice);

            frmSysConfig f2 = new frmSysConfig(Hotel);
            // A new form reads the saved row and shows its values with two decimals.
            Assert.Equal("2.00", Ui.Get<TextBox>(f2, "txtMoneyToPoint").Text);
            Assert.Equal("500.00", Ui.Get<TextBox>(f2, "txtPointToService").Text);
            Ui.Set(f2, "txtMoneyToPoint", "1.5");
            Ui.Click(f2, "btnSave_Click");
            SysConfigModel updated = bll.GetModel(Hotel.Id);
            // Saving again updates the same row instead of adding a new one: the id is unchanged
            // and the hotel keeps a single sysconfig row.
            Assert.Equal(saved.id, updated.id);
            Assert.Equal(1.5m, updated.moneytopoint);
            Assert.Equal(1, Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from sysconfig where hid=" + Hotel.Id)));
        }
    }
}
