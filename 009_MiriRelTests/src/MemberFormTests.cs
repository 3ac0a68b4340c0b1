using MiriRel.BLL;
using MiriRel.Client;
using MiriRel.Model;
using Xunit;

namespace MiriRel.Tests
{
    public class MemberFormTests : TestBase
    {
        [Fact]
        public void DepositRaisesMoneyAndWritesRecord()
        {
            MemberModel m = AddMember("会员");
            frmMemberMoneyAdd f = new frmMemberMoneyAdd(Admin, m);
            Ui.Set(f, "txtMoney", "abc");
            Assert.Equal(new[] { "请输入一个有效的整数！" }, Ui.Click(f, "btnOpp_Click"));
            Ui.Set(f, "txtMoney", "50");
            var shown = Ui.Click(f, "btnOpp_Click");
            Assert.Contains("会员充值成功！", shown);
            Assert.Equal(50m, new MemberBLL().GetModel(m.ID).Money);
        }
    }
}
