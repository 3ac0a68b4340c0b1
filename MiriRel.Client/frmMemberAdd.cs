/*
 * Registers a new hotel member from a small form, filled in by hand or from an ID card reader. On
 * load, initCVR looks for the reader, first on ports 1001–1016 and then on ports 1–4, and stores
 * the result in iRetUSB and iRetCOM. btnReadCard_Click checks those results, reads a card and
 * calls FillData, which copies the ID number and name into the text boxes and then reuses
 * txtIDNumber_Leave to fill in age and sex. btnAddMember_Click validates the fields, rejects an ID
 * number already registered for the current hotel, and saves a MemberModel through MemberBLL.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Common;
using MiriRel.DBHelper;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 会员添加
    /// </summary>
    public partial class frmMemberAdd : Form
    {
        // 当前打开的酒店信息
        private HotelModel currentHotel;

        /// <summary>
        /// Created on the first add attempt and reused by later clicks on the same form.
        /// </summary>
        private MemberBLL memberBLL;
        // 是否关闭窗口
        private bool isClose;

        /// <summary>
        /// Result of the reader initialisation in initCVR; only the value 1 counts as success, and
        /// -1 means no port has been tried or connected yet.
        /// </summary>
        int iRetUSB = -1;
        int iRetCOM = -1;

        public frmMemberAdd(HotelModel hm)
        {
            // InitializeComponent sets Text to the form name, so loadInfo must run after it or its
            // title would be overwritten.
            InitializeComponent();
            currentHotel=hm;

            loadInfo();
        }

        /// <summary>
        /// 加载会员信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = "添加会员 - " + Config.SoftName + Config.SoftVersion;
        }

        private void btnAddMember_Click(object sender, EventArgs e)
        {
            String idNumber = txtIDNumber.Text.Trim();
            String name = txtName.Text.Trim();
            String phone = txtPhone.Text.Trim();
            // rbSex is checked by default in the designer, so sex is "男" unless the user picks the
            // other option.
            String sex = rbSex.Checked?"男":"女";
            String ageString=txtAge.Text.Trim();
            Int32 age = 0;
            String source = cbSource.Text.Trim();
            String address = txtAddress.Text.Trim();

            // Checks run in order, empty fields first, then format, then age, and the first
            // failure shows its message and stops; an empty age box fails the parse, so age must
            // be typed or derived from the ID number.
            if (idNumber == "")
            {
                MessageBox.Show("会员身份证信息不能为空！");
                return;
            }
            if (name == "")
            {
                MessageBox.Show("会员名字不能为空！");
                return;
            }
            if (phone == "")
            {
                MessageBox.Show("会员电话不能为空！");
                return;
            }
            if (source == "")
            {
                MessageBox.Show("会员来源不能为空！");
                return;
            }
            if (!RegRule.IsIDNumber(idNumber))
            {
                MessageBox.Show("不是一个有效的身份证号！");
                return;
            }
            if (!RegRule.IsMobile(phone))
            {
                MessageBox.Show("不是一个有效的电话号码！");
                return;
            }
            if (!int.TryParse(ageString, out age))
            {
                MessageBox.Show("会员年龄不是一个有效的数字！");
                return;
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            try
            {
                // Duplicates are checked per hotel, so the same ID number may exist as a member of
                // another hotel.
                if (memberBLL.Exists(currentHotel.Id,idNumber))
                {
                    
                    MessageBox.Show("此身份证信息已在本酒店注册！请通过会员列表查找此会员");
                    return;
                }
                MemberModel model = new MemberModel();
                model.IDNumber = idNumber;
                model.Phone = phone;
                model.Name = name;
                model.Hid = currentHotel.Id;
                model.Sex = sex;
                model.Age = age;
                // The default password is the MD5 of the last six characters of the phone, e.g.
                // "13812345678" has length 11, so the substring starts at index 5 and gives
                // "345678"; Math.Max keeps the start at 0 for shorter strings.
                model.Password = DESEncrypt.MD5(phone.Substring(Math.Max(0, phone.Length - 6)));
                model.Type = "会员";
                model.Source=source;
                model.Address=address;
                memberBLL.Add(model);
                MessageBox.Show("注册会员成功！网站登陆密码默认为手机号码后6位！");
                // The form closes only after a successful add; any failure leaves it open so the
                // user can correct the input.
                this.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
            }

        }

        private void txtIDNumber_Leave(object sender, EventArgs e)
        {
            string idString = txtIDNumber.Text.Trim();
            if (RegRule.IsIDNumber(idString))
            {
                // Takes characters 6–9 as the birth year and character 16 as the sex digit, so
                // Substring needs at least 17 characters and this relies on the IsIDNumber check
                // above only passing such strings.
                int birthYear = int.Parse(idString.Substring(6, 4));
                int sexFlag = int.Parse(idString.Substring(16, 1));
                // Only the years are subtracted, with month and day ignored, so the value can be
                // one higher than the exact age until the birthday has passed.
                txtAge.Text = (DateTime.Now.Year - birthYear).ToString();
                // An odd sex digit selects rbSex ("男") and an even one selects rbSex1 ("女").
                if (sexFlag % 2 == 1)
                {
                    rbSex.Checked = true;
                }
                else
                {
                    rbSex1.Checked = true;
                }

            }
           
        }

        private void frmMemberAdd_Load(object sender, EventArgs e)
        {
            initCVR();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {

            try
            {
                // Reading needs a successful initCVR on either port range; authentication must
                // succeed before CVR_Read_Content is called.
                if (iRetCOM == 1 || iRetUSB == 1)
                {
                    int ret = CVR.CVR_Authenticate();
                    if (ret == 1)
                    {
                        int i = CVR.CVR_Read_Content(4);
                        if (i == 1)
                        {
                            labCVR.Text = "读卡操作成功！";

                            FillData();
                        }
                        else
                        {
                            labCVR.Text = "读卡操作失败！";
                        }
                    }
                    else
                    {
                        MessageBox.Show("未放卡或卡片放置不正确");
                    }

                }
                else
                {
                    MessageBox.Show("初始化失败！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void FillData()
        {
            try
            {
                byte[] m_wcPeopleName = new byte[30];//姓名
                Int32 len = 30;
                // Passing the first element by ref hands the start of the array to the reader,
                // with len giving the buffer size of 30 bytes.
                CVR.GetPeopleName(ref m_wcPeopleName[0],ref len);
                byte[] m_wcPeopleIDCode = new byte[30];//编号
                len = 30;
                CVR.GetPeopleIDCode(ref m_wcPeopleIDCode[0],ref len);

                byte[] samid = new byte[32];
                CVR.CVR_GetSAMID(ref samid[0]);

                // The bytes are decoded as GB2312 and padding NUL characters are removed before
                // trimming.
                txtIDNumber.Text = System.Text.Encoding.GetEncoding("GB2312").GetString(m_wcPeopleIDCode).Replace("\0","").Trim();
                // Setting Text in code does not raise Leave, so the handler is called directly to
                // derive age and sex from the new ID number.
                txtIDNumber_Leave(null, null);
                txtName.Text = System.Text.Encoding.GetEncoding("GB2312").GetString(m_wcPeopleName).Replace("\0", "").Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void initCVR()
        {
            try
            {
                
                // USB ports are tried first; the COM loop below runs only when no USB port
                // returned 1, so iRetCOM stays -1 after a USB success.
                for (int port = 1001; port <= 1016; port++)
                {
                    iRetUSB = CVR.CVR_InitComm(port);
                    if (iRetUSB == 1)
                    {
                        break;
                    }
                }
                if (iRetUSB != 1)
                {
                    for (int port = 1; port <= 4; port++)
                    {
                        iRetCOM = CVR.CVR_InitComm(port);

                        if (iRetCOM == 1)
                        {
                            break;
                        }

                    }
                }
                if (iRetCOM == 1 || iRetUSB == 1)
                {
                    labCVR.Text = "初始化成功！";
                }
                else
                {
                    labCVR.Text = "初始化失败！";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        #region 身份证读取

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        public struct IDCARD_ALL
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 30)]
            public char name;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 3)]
            public char sex;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 4)]
            public char people;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
            public char birthday;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 70)]
            public char address;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 36)]
            public char number;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 30)]
            public char signdate;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
            public char validtermOfStart;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
            public char validtermOfEnd;
        }
        #endregion

        private void frmMemberAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

      
    }
}
