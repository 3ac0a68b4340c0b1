/*
 * Adds a typed amount to a member's balance. btnOpp_Click validates the amount and asks for
 * confirmation, then raises the member's Money in memory. It saves the member and a money record
 * that holds the member ID, the amount, the time and the operator's account ID. If saving throws,
 * the in-memory increase is subtracted again. After a success it refreshes the owner form if that
 * form is one of three known types.
 */
using System;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Model;

namespace MiriRel.Client
{
    public partial class frmMemberMoneyAdd : Form
    {
        private MemberModel currentMember = null;

        private MemberBLL memberBLL = null;
        private MoneyRecordBLL moneyRecordBLL = null;

        private AccountModel currentAccountModel = null;

        public frmMemberMoneyAdd(AccountModel am, MemberModel mm)
        {
            InitializeComponent();
            currentAccountModel = am;
            currentMember = mm;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "会员充值 - " + Config.SoftName + Config.SoftVersion;
        }

        private void btnOpp_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the click is handled. Each early exit and the
            // failure path re-enable it; after a success it stays disabled.
            btnOpp.Enabled = false;
            decimal num = 0;
            // Accepted range is greater than 0 up to 1000000. For example, "0", "-5" and "abc" are
            // rejected here, 1000000 passes, and 1000000.01 fails the next check.
            if (!decimal.TryParse(txtMoney.Text.Trim(), out num) || num <= 0)
            {
                MessageBox.Show("请输入一个有效的整数！");
                btnOpp.Enabled = true;
                return;
            }
            if (num > 1000000)
            {
                MessageBox.Show("单次充值的金额限定在100万以内！");
                btnOpp.Enabled = true;
                return;
            }
            DialogResult dr = MessageBox.Show("确定要给会员：" + currentMember.Phone + "充值" + num + "元？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                btnOpp.Enabled = true;
                return;
            }
            // The balance is raised before Update, so the saved total includes the top-up: 200
            // plus 50 is saved as 250.
            currentMember.Money += num;
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            if (moneyRecordBLL == null)
            {
                moneyRecordBLL = new MoneyRecordBLL();
            }
            MoneyRecordModel mrm = new MoneyRecordModel();
            mrm.Mid = currentMember.ID;
            mrm.OppDate = DateTime.Now;
            mrm.OppNum = num;
            mrm.Aid = currentAccountModel.ID;
            try
            {
                memberBLL.Update(currentMember);
                moneyRecordBLL.Add(mrm);
                MessageBox.Show("会员充值成功！");
                // Setting DialogResult closes a modally shown form. The owner is checked by type
                // so that its own list or member view reloads the new balance.
                this.DialogResult = DialogResult.OK;
                if (Owner is frmMemberList)
                {
                    (Owner as frmMemberList).bindData();
                }
                else if (Owner is frmHotelIntoAdd)
                {
                    (Owner as frmHotelIntoAdd).bindMember();
                }
                else if (Owner is frmHotelIntoEdit)
                {
                    (Owner as frmHotelIntoEdit).bindMember();
                }
            }
            catch (Exception ex)
            {
                // Undoing the addition keeps the shared member object at its value from before
                // this attempt, so a retry does not add the amount twice.
                currentMember.Money -= num;
                MessageBox.Show("充值失败！" + ex.Message);
                btnOpp.Enabled = true;
            }
        }
    }
}
