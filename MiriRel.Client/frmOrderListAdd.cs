/*
 * Books the room held by a RoomControl, either for an existing member found by search or for a
 * guest registered from the form. Save checks the dates and branches on the selected tab. The
 * member tab uses currentMemberID, which is set by clicking a grid row. The guest tab validates
 * the fields, registers the guest through MemberBLL and reads the new ID into currentNormalID.
 * Both paths end in orderAdd. On success the room control reloads and the dialog returns OK. The
 * search text lives in key, which both the search button and the duplicate-ID path fill before
 * calling bindMember.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MiriRel.Model;
using MiriRel.Common;
using MiriRel.BLL;
using MiriRel.DBHelper;

namespace MiriRel.Client
{
    public partial class frmOrderListAdd : Form
    {
        private AccountModel currentAccountModel;
        private HotelModel currentHotelModel;
        private RoomModel currentRoomModel;
        private RoomControl currentRoomControl;
        private MemberBLL memberBLL;
        private OrderListBLL orderListBLL;
        /// <summary>
        /// Zero means no member row has been clicked yet; memberOrderAdd refuses to book while it
        /// is zero.
        /// </summary>
        private int currentMemberID = 0;
        /// <summary>
        /// Set only after a successful registration in addToMemberList.
        /// </summary>
        private int currentNormalID = 0;
        public frmOrderListAdd(AccountModel account, HotelModel hotel, RoomControl room)
        {
            InitializeComponent();
            currentAccountModel = account;
            currentHotelModel = hotel;
            currentRoomControl = room;
            // Read once here; orderAdd takes the room id from this model.
            currentRoomModel = currentRoomControl.CurrentRoomModel;
            loadInfo();
        }

        //加载
        private void loadInfo()
        {
            this.Text = "预订房间 - " + Config.SoftName + Config.SoftVersion;
            // Before 6 a.m. the stay is taken to end at 14:00 the same day, otherwise at 14:00 the
            // next day. At 03:00 the leave time becomes 14:00 today; at 09:00 it becomes 14:00
            // tomorrow.
            if (DateTime.Now.Hour < 6)
            {
                dtLeaveTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 14:00:00"));
            }
            else
            {
                dtLeaveTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 14:00:00"));
            }
        }

        //会员查询
        private string key = "";
        /// <summary>
        /// Stores the trimmed text in key so that bindMember, which takes no argument, can read it.
        /// </summary>
        private void btnSearchMember_Click(object sender, EventArgs e)
        {
            key = txtMemberKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("请输入会员帐号（部分帐号）/电话/身份证等信息进行查询！");
                return;
            }
            //绑定会员资料;
            bindMember();
        }

        public void bindMember()
        {
            DataTable dt = null;
            // Created on first use; addToMemberList reuses the same instance.
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            //验证信息不同检查
            if (RegRule.IsIDNumber(key))
            {
                // The tests run in order and the first match wins: a valid ID number gives an
                // exact idnumber match, a mobile number an exact phone match, any other digits a
                // partial phone search with % on both sides, and anything else GetListLike. For
                // example, "1234" goes to the partial phone search. Each query asks for page 1
                // with 20 rows.
                dt = memberBLL.GetList(this.currentHotelModel.Id, "idnumber='" + key + "'", "", 1, 20).Tables[0];
            }
            else if (RegRule.IsMobile(key))
            {
                dt = memberBLL.GetList(this.currentHotelModel.Id, "phone='" + key + "'", "", 1, 20).Tables[0];
            }
            else if (RegRule.IsNumber(key))
            {
                dt = memberBLL.GetListLikePhone(this.currentHotelModel.Id, "%" + key + "%", "", 1, 20).Tables[0];
            }
            else
            {
                dt = memberBLL.GetListLike(this.currentHotelModel.Id, "%" + key + "%", "", 1, 20).Tables[0];
            }
            //数据网格赋值
            dvMember.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only the designer columns show, and they bind by
            // DataPropertyName (id, name, phone, idnumber, type, point, money).
            dvMember.DataSource = dt;
        }

        //单元格选择会员同时确认联系人
        private void dvMember_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1, so it is ignored.
            if (e.RowIndex < 0) return;
            // The grid selects whole rows, one at a time, so SelectedRows[0] is the clicked row;
            // cell 0 is the ID column.
            currentMemberID = Convert.ToInt32(dvMember.SelectedRows[0].Cells[0].Value);
        }

        private void txtMemberKey_Enter(object sender, EventArgs e)
        {
            // While the search box has focus, Enter runs the search instead of saving.
            this.AcceptButton = btnSearchMember;
        }

        private void txtMemberKey_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = btnSave;
        }

        //保存订单
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool result = false;
            // Only a leave time earlier than the arrival is rejected; equal times pass.
            if (dtLeaveTime.Value < dtIntoTime.Value)
            {
                MessageBox.Show("离店时间不能早于进店时间！");
                return;
            }
            // Only the two tabs are checked; if neither is selected, result stays false and
            // nothing happens.
            if (tabMain.SelectedTab == tabMember)
            {
                result = memberOrderAdd();
            }
            else if (tabMain.SelectedTab == tabNormal)
            {
                result = normalOrderAdd();
            }
            if (result)
            {
                //加载房间信息
                currentRoomControl.loadInfo();
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
        }

        //普客订单创建
        private bool normalOrderAdd() 
        {
            //先注册普客，并获取相关会员信息
            if (!addToMemberList())
            {
                return false;
            }
            if (this.currentNormalID == 0)
            {
                MessageBox.Show("没有找到相关客户信息！");
                return false;
            }
            return orderAdd(this.currentNormalID);
        }

        //会员订单创建
        /// <summary>
        /// 会员订单添加预约
        /// </summary>
        private bool memberOrderAdd()
        {
            if (this.currentMemberID == 0)
            {
                MessageBox.Show("请先查询出会员信息，并单击选中会员！");
                return false;
            }
            return orderAdd(this.currentMemberID);
        }

        /// <summary>
        /// 将个人资料添加到用户列表
        /// </summary>
        /// <returns></returns>
        private bool addToMemberList()
        {
            // Each check shows its own message and returns false at the first failure, so later
            // fields are not checked.
            string num = txtIDNumber.Text.Trim();
            string name = txtName.Text.Trim();
            string phone = txtPhone.Text.Trim();
            string sex = rbSex.Checked ? "男" : "女";
            string aStr = txtAge.Text.Trim();
            int age = 0;
            string source = cbSource.Text.Trim();

            string memberType = "";//会员或普客
            if (this.cbMember.Checked)
            {
                memberType = "会员";
            }
            else
            {
                memberType = "普客";
            }
            //检查信息
            if (num == "")
            {
                MessageBox.Show("会员身份证信息不能为空！");
                return false;
            }
            if (name == "")
            {
                MessageBox.Show("会员名字不能为空！");
                return false;
            }
            if (phone == "")
            {
                MessageBox.Show("会员电话不能为空！");
                return false;
            }
            if (source == "")
            {
                MessageBox.Show("会员来源不能为空！");
                return false;
            }
            if (!RegRule.IsIDNumber(num))
            {
                MessageBox.Show("不是一个有效的身份证号！");
                return false;
            }
            if (!RegRule.IsMobile(phone))
            {
                MessageBox.Show("不是一个有效的电话号码！");
                return false;
            }
            if (!int.TryParse(aStr, out age))
            {
                MessageBox.Show("会员年龄不是一个有效的数字！");
                return false;
            }
            //解析成功
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            try
            {
                // If the ID number is already registered at this hotel, the form switches to the
                // member tab. It searches by that number so the user can pick the existing record
                // instead.
                if (memberBLL.Exists(this.currentHotelModel.Id, num))
                {//存在此自己的会员
                    MessageBox.Show("此身份证信息已在本酒店注册！请通过会员列表查找此会员");
                    tabMain.SelectedTab = tabMain.TabPages[0];
                    key = num;
                    bindMember();
                    return false;
                }
                MemberModel model = new MemberModel();
                model.IDNumber = num;
                model.Phone = phone;
                model.Name = name;
                model.Hid = this.currentHotelModel.Id;
                model.Sex = sex;
                model.Age = age;
                // The password is the MD5 of the last six characters of the phone. Math.Max keeps
                // the start index at zero for shorter strings, so an 11-digit number uses
                // characters 5 to 10.
                model.Password = MiriRel.DBHelper.DESEncrypt.MD5(phone.Substring(Math.Max(0, phone.Length - 6)));
                model.Type = memberType;
                model.Source = source;
                memberBLL.Add(model);
                // Reads the row back by hotel and ID number to get the ID assigned on insert.
                currentNormalID = memberBLL.GetModel(this.currentHotelModel.Id, num).ID;
                if (model.Type == "会员")
                {
                    MessageBox.Show("注册会员成功！网站登陆密码默认为手机号码后6位！");
                }
                this.Hide();//关闭窗体
            }
            catch (Exception err)
            {
                // An exception from Exists, Add or GetModel lands here and the order is not
                // created.
                MessageBox.Show("查询会员信息失败！" + err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 订单添加
        /// </summary>
        /// <param name="memberid">会员ID -会员表的主键ID</param>
        /// <returns></returns>
        private bool orderAdd(int memberid)
        {
            bool result = false;
            if (orderListBLL == null)
            {
                orderListBLL = new OrderListBLL();
            }
            OrderListModel model = new OrderListModel();
            model.Hid = currentHotelModel.Id;
            model.IntoTime = dtIntoTime.Value;
            model.LeaveTime = dtLeaveTime.Value;
            model.Mid = memberid;
            model.Rid = currentRoomModel.id;
            // Every new booking starts with this status.
            model.Status = "未处理";
            try
            {
                // Add's boolean picks the message. If it throws, result stays false and the error
                // text is shown.
                result = orderListBLL.Add(model);
                MessageBox.Show(result ? "添加预订房间操作成功！" : "添加预订房间操作失败！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加预订房间操作失败！" + ex.Message);
            }
            return result;
        }

        private void frmOrderListAdd_Activated(object sender, EventArgs e)
        {
            // Focusing the search box also fires its Enter handler, so Enter searches by default.
            txtMemberKey.Focus();
        }

        /// <summary>
        /// 输入身份证号码后失去光标事件,自动完成性别选择和年龄填写
        /// </summary>
        private void txtIDNumber_Leave(object sender, EventArgs e)
        {
            string num = txtIDNumber.Text.Trim();
            if (RegRule.IsIDNumber(num))
            {
                // Characters 6 to 9 of the ID number are read as the birth year and character 16
                // as the sex digit. The age is the current year minus the birth year, without
                // checking whether the birthday has passed yet this year. An odd digit such as 7
                // selects male; an even digit such as 4 selects female.
                int year = int.Parse(num.Substring(6, 4));
                int sex = int.Parse(num.Substring(16, 1));
                txtAge.Text = (DateTime.Now.Year - year).ToString();
                if (sex % 2 == 1)
                {
                    rbSex.Checked = true;//男
                }
                else
                {
                    rbSex1.Checked = true;//女
                }
            }
        }
    }
}
