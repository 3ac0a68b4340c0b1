/*
 * Creates a login account for a hotel that the user picks from a search grid. btnSearch_Click
 * stores the typed keyword in key, and bindData fills dvHotel from HotelBLL.GetListLike.
 * btnAccountAdd_Click takes the hotel ID from the selected row and validates the inputs. It then
 * checks for duplicates through AccountBLL and adds the account with an MD5-hashed password. Both
 * BLL objects are created on first use and kept in fields. Focus events on the hotel-name box swap
 * AcceptButton, so Enter runs a search while that box has focus and adds the account otherwise.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using MiriRel.BLL;
using MiriRel.Common;
using MiriRel.DBHelper;
using MiriRel.Model;

namespace MiriRel.Client
{
    public partial class frmAccountAdd : Form
    {
        /// <summary>
        /// Holds the last keyword accepted by btnSearch_Click; bindData reads it, so it must be set
        /// before bindData runs.
        /// </summary>
        private string key = "";
        private HotelBLL hotelBLL = null;
        private AccountBLL accountBLL = null;
        private HotelModel currentHotelModel = null;
        private AccountModel currentAccountModel = null;

        /// <summary>
        /// am must not be null, because loadInfo reads its Type at once.
        /// </summary>
        public frmAccountAdd(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentAccountModel = am;
            currentHotelModel = hm;
            loadInfo();
        }

        /// <summary>
        /// 载入必要的信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = "添加帐号 - " + Config.SoftName + Config.SoftVersion;
            //如果是酒店管理员登录增加帐号
            if (currentAccountModel.Type == "酒店管理员")
            {
                // The removal runs before SelectedIndex is set, so index 0 stays the first
                // remaining item. A hotel administrator therefore cannot choose the
                // system-administrator type.
                cbAccountType.Items.Remove("系统管理员");
            }
            cbAccountType.SelectedIndex = 0;
        }

        /// <summary>
        /// 添加帐号
        /// </summary>
        private void btnAccountAdd_Click(object sender, EventArgs e)
        {
            //获取数据
            string account = txtAccount.Text.Trim();
            // Trimming makes a whitespace-only password count as empty and drops edge spaces
            // before hashing.
            string password = txtPassword.Text.Trim();
            string password1 = txtPassword1.Text.Trim();
            string type = cbAccountType.Text;
            string accountLock = "解锁";
            //检查是否选中酒店
            if (dvHotel.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选查询出要添加管理员的酒店并单击选中！");
                return;
            }
            // The selection check above guarantees that SelectedRows[0] exists. Cell 0 is the
            // HotelID column, which is bound to the "id" field.
            int hid = Convert.ToInt32(dvHotel.SelectedRows[0].Cells[0].Value);
            //检查账户是否为空
            if (account == "")
            {
                MessageBox.Show("登陆帐号不能为空！");
                return;
            }
            //检查密码是否为空
            if (password == "")
            {
                MessageBox.Show("密码不能为空！");
                return;
            }
            //确认密码是否为空
            if (password1 == "")
            {
                MessageBox.Show("重新密码不能为空！");
                return;
            }
            //检查两次输入的密码是否一致
            if (password1 != password)
            {
                MessageBox.Show("两次输入的密码不一致！");
                return;
            }
            if (accountBLL == null)
            {
                accountBLL = new AccountBLL();
            }
            //检查帐号是否已经存在
            if (accountBLL.Exists(hid, account))
            {
                MessageBox.Show("此帐号已存在！");
                return;
            }
            //添加数据
            AccountModel am = new AccountModel();
            am.Hid = hid;
            am.Account = account;
            // Only the MD5 hash is stored, so the lookup below has to use the hash as well.
            am.Password = DESEncrypt.MD5(password);
            am.Type = type;
            am.Lock = accountLock;
            //检查帐号是否已被使用
            if (accountBLL.GetModel(am.Account, am.Password) != null)
            {
                MessageBox.Show("此帐号已被使用，请使用其它帐号！");
                return;
            }
            //保存数据
            try
            {
                // On success the dialog closes. On failure the message is shown and the exception
                // is rethrown with its original stack.
                accountBLL.Add(am);
                MessageBox.Show("帐号添加成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("帐号添加失败！" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 单击搜索酒店
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            key = txtHotelName.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("请输入酒店名称关键字！");
                return;
            }
            bindData();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void bindData()
        {
            if (hotelBLL == null)
            {
                hotelBLL = new HotelBLL();
            }
            dvHotel.AutoGenerateColumns = false;
            // AutoGenerateColumns is false, so only the four designer columns appear. They are
            // filled by DataPropertyName from the table's id, name, contract and tel fields.
            dvHotel.DataSource = hotelBLL.GetListLike("", key).Tables[0];
        }

        /// <summary>
        /// 获取焦点
        /// </summary>
        private void txtHotelName_Enter(object sender, EventArgs e)
        {
            // While the keyword box has focus, Enter triggers the search instead of the add.
            this.AcceptButton = btnSearch;
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void txtHotelName_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = btnAccountAdd;
        }
    }
}
