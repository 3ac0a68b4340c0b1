/*
 * The main window of the hotel client, built for the logged-in account. On Load it looks up the
 * account's hotel, hides menu items according to the account type, fills the right-hand panel with
 * one RoomControl per room and fills the left-hand counters. A timer runs every 10 seconds. Each
 * tick counts today's unprocessed bookings, plays a sound when that count rises and marks booked
 * empty rooms. It also opens a reminder window when occupied rooms are due to leave within 30
 * minutes. Menu and toolbar handlers pass the current hotel and account to other forms, and the
 * BLL objects are created on first use and then reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using MiriRel.BLL;
using MiriRel.Model;
using MiriRel.Client;

namespace MiriRel.Client
{
    public partial class frmMain : Form
    {        
        #region 属性
        /// <summary>
        /// 当前酒店
        /// </summary>
        private HotelModel currentHotel;
        /// <summary>
        /// 当前酒店
        /// </summary>
        public HotelModel CurrentHotel
        {
            get { return currentHotel; }
            set { currentHotel = value; }
        }
        /// <summary>
        /// 操作用户
        /// </summary>
        private AccountModel currentAccount;

        /// <summary>
        /// 操作用户
        /// </summary>
        public AccountModel CurrentAccount
        {
            get { return currentAccount; }
            set { currentAccount = value; }
        } 

        /// <summary>
        /// Created in loadInfo on first use and reused after that.
        /// </summary>
        HotelBLL hotelBLL;
        /// <summary>
        /// When non-empty, showRoom builds a grid holding only this room. When empty, it shows
        /// every room of the hotel. showRoomAll resets it to "". Because the field is public, it
        /// can be set from outside before showRoom is called.
        /// </summary>
        public string roomNum = "";     //记录要打开哪个房间
        /// <summary>
        /// setPosition puts this single instance one row below the last room. That extends the
        /// scrollable area of the AutoScroll panel, so the bottom row can be scrolled fully into
        /// view.
        /// </summary>
        Label labEnd = new Label();     //房间列表末尾的空标签，只添加这一个
        RoomBLL  roomBLL;
        MemberBLL memberBLL;

        #endregion

        #region 构造法
        /// <summary>
        /// Only the account is stored here. The hotel, the room grid and the counters are filled
        /// later by frmMain_Load, and the account's Hid decides which hotel is loaded.
        /// </summary>
        public frmMain(AccountModel account)
        {
            InitializeComponent();
            this.currentAccount = account;   
        }
        #endregion

        
               
        #region 事件

        #region 载入启动事件
        /// <summary>
        /// 启动时显示房间列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The order matters. loadInfo must set currentHotel before showRoom and showInfo read
            // it. showRoom must build the room controls before showInfo, because showInfo reaches
            // setRoomState through SetOrderListLinkText, and setRoomState finds rooms with
            // GetRoomControl. If the grid were not built yet, GetRoomControl would return null and
            // no booked room would be marked.
            loadInfo();

            setType();

            showRoom();

            showInfo();            
                                    
        }

        /// <summary>
        /// 载入信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = Config.SoftName + Config.SoftVersion;
            try
            {
                if (hotelBLL == null)
                {
                    hotelBLL = new HotelBLL();
                }
                // Hid goes through ToString and int.Parse before the lookup, so a value that does
                // not parse as an int also ends up in the catch below.
                currentHotel = hotelBLL.GetModel(int.Parse(currentAccount.Hid.ToString()));
            }
            catch (Exception ex)
            {
                
                MessageBox.Show("读取当前酒店信息失败！" + ex.Message);
                // The rethrow makes Load fail after the message is shown. Without it, Load would
                // continue with currentHotel unset, and showInfo would then fail on
                // currentHotel.Name.
                throw;
            }
        
        }
        /// <summary>
        /// 设置权限
        /// </summary>
        private void setType()
        {
            // The type is compared as an exact string. Any type other than these two hides nothing
            // and sees every menu. Only menu items change here; the toolbar buttons keep their
            // designer visibility for every type.
            if (currentAccount.Type == "酒店管理员")
            {
                this.tsmiHotelAdd.Visible = false;     //酒店管理管理者职权
                this.tsmiHotelList.Visible = false;
                this.tsmiHotelChange.Visible = false;

            }
            else if (currentAccount.Type == "酒店前台")
            {
                this.tsmiMemberList.Visible = false;  //酒店前台权限
                this.tsmiDepositRule.Visible = false;
                this.tsmiMemberDeposit.Visible = false;
                this.tsmiHotelAdd.Visible = false;     
                this.tsmiHotelList.Visible = false;
                this.tsmiHotelChange.Visible = false;
                this.tsmiAccountAdd.Visible = false;
                this.tsmiAccountList.Visible = false;
                this.tsmiRoomAdd.Visible = false;
                this.tsmiDictionary.Visible = false;
            }
        }

        /// <summary>
        /// 设置显示信息
        /// </summary>
        public void showInfo()
        {
            // This method is public and is also called by showRoomAll. Each call queries the
            // database again for the four room counts and the member count.
            labAccount.Text = currentAccount.Account;
            labHotelName.Text = currentHotel.Name;
            this.tsslHotel.Text = string.Format("当前酒店：{0}", currentHotel.Name);
            #region 
            if (roomBLL == null)
            {
                roomBLL = new RoomBLL();
            }
            // Each count is a separate query. The empty filter counts every room, while the other
            // three filter on the status text. Rooms whose status is none of these three are
            // included only in the total.
            labRoomCount.Text = roomBLL.GetRecordCount(currentHotel.Id,"").ToString();
            labRoomCount1.Text = roomBLL.GetRecordCount(currentHotel.Id, "status='空房'").ToString();
            labRoomCount2.Text = roomBLL.GetRecordCount(currentHotel.Id, "status='脏房'").ToString();
            labRoomCount3.Text = roomBLL.GetRecordCount(currentHotel.Id, "status='入住'").ToString();

            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            labMemberCount.Text = memberBLL.GetRecordCount(currentHotel.Id, "会员","").ToString();
            #endregion
            // The booking link is refreshed last, after the counters. On a non-zero count it also
            // marks booked rooms in the grid.
            SetOrderListLinkText();

        }

        /// <summary>
        /// Holds the most recent reminder window. A new instance replaces it whenever the set of
        /// rooms due to leave changes to a non-empty list.
        /// </summary>
        private frmRoomAlter alter;
        /// <summary>
        /// The room numbers from the last reminder, joined with a full-width comma. SetRoomAlter
        /// compares against this value so that the same set of rooms does not raise a new window on
        /// every tick.
        /// </summary>
        public string AlterRoomNums="";
        private void SetRoomAlter()
        {
            if (roomBLL == null)
            {
                roomBLL = new RoomBLL();
            }
            // Only occupied rooms of the current hotel are candidates for the leave-time reminder.
            DataTable dt = roomBLL.GetList(currentHotel.Id, "status='入住'").Tables[0];
            string roomnum = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (roomnum != "")
                {
                    // Each room number is wrapped in single quotes, with any quote inside doubled,
                    // and the parts are joined with commas for the SQL IN list. For example, rows
                    // 101 and 1'2 produce '101','1''2'.
                    roomnum += ",'" + dt.Rows[i]["num"].ToString().Replace("'", "''")+"'";
                }
                else
                {
                    roomnum = "'" + dt.Rows[i]["num"].ToString().Replace("'", "''")+"'";
                }
            }
            // With no occupied rooms the method stops here. This avoids an empty "in ()" and
            // leaves AlterRoomNums unchanged.
            if (roomnum == "") return;

            if (hotelIntoBLL == null)
            {
                hotelIntoBLL = new HotelIntoBLL();
            }
            // The leave time must fall strictly between now and now plus 30 minutes. At 14:00, for
            // example, stays leaving at 14:10 match, but stays leaving at 14:30 or 13:59 do not.
            // Both bounds are put into the query through DateTime.ToString in the current culture.
            DateTime into = DateTime.Now.AddMinutes(30);
            DataTable dt2 = hotelIntoBLL.GetList(currentHotel.Id, "roomnum in (" + roomnum + ") and leavetime<'" + into + "' and leavetime>'"+DateTime.Now.ToString()+"'").Tables[0];
            string roomnum2 = "";
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                if (roomnum2 == "")
                {
                    roomnum2 = dt2.Rows[i]["roomnum"].ToString();
                }
                else
                {
                    roomnum2 += "，" + dt2.Rows[i]["roomnum"].ToString();
                }
            }
            // A window opens only when the joined list differs from the previous one, and a
            // different row order also counts as a change. When no stay is due, the list becomes
            // "", so the same rooms coming due again later raise a new reminder.
            if (roomnum2 != this.AlterRoomNums)
            {
                this.AlterRoomNums = roomnum2;

                if (AlterRoomNums != "")
                {
                    // The window is shown modeless with this form as owner, so the timer keeps
                    // running while it is open.
                    alter = new frmRoomAlter(currentHotel, currentAccount);
                    playSoundRoomAlter();    //播放声音
                    alter.Show(this);
                }                
            }
        }


        /// <summary>
        /// 设置预订消息及预订房间状态
        /// </summary>
        public void SetOrderListLinkText()
        {
            #region
            if (orderListBLL == null)
            {
                orderListBLL = new OrderListBLL();
            }
            DateTime date1, date2;
            // Bookings are counted over a business day from 05:00 today to 05:00 tomorrow. At
            // 02:00 on the 10th, for example, the window runs from 05:00 on the 10th to 05:00 on
            // the 11th, so a booking for 03:00 on the 10th is not counted.
            date1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 05:00:00"));
            date2 = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 05:00:00"));
            #endregion
            
            // If the count query or setRoomState throws, the catch ignores it. The link text and
            // orderListCount then keep their previous values.
            try
            {
                int count = orderListBLL.GetRecordCount(currentHotel.Id, "status='未处理'  and intotime>='"+date1.ToString()+"' and intotime<'"+date2.ToString()+"'");
                // The sound plays only when the count rises compared with the previous call.
                // orderListCount starts at 0, so any pending booking found by the first call at
                // startup plays it. A drop in the count is silent.
                if (count > orderListCount)  //播放声音
                {
                    playSound();
                }
                orderListCount = count;
                if (orderListCount == 0)
                {
                    linkOrder.Text = "暂无订单";
                }
                else
                {
                    linkOrder.Text = string.Format("有{0}个订单未处理", count);
                    // Rooms are marked only when at least one booking is pending. With zero
                    // bookings, rooms marked earlier keep their state until the grid is rebuilt.
                    setRoomState();
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 设置预订过的房间状态显示
        /// </summary>
        private void setRoomState()
        {            
            if (orderListBLL == null)
            {
                orderListBLL = new OrderListBLL();
            }
            DateTime date1, date2;
            // This window is the calendar day from 00:00:00 to 23:59:59, with the upper bound
            // exclusive. It is not the 05:00 window used for the count, so a booking for 03:00
            // tomorrow adds to the link count but marks no room.
            date1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            date2 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            DataTable dt= orderListBLL.GetList(currentHotel.Id, string.Format("o.status='未处理' and intotime>='{0}' and intotime<'{1}'",date1,date2)).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                string roomnum = dr["roomnum"].ToString();
                RoomControl control = GetRoomControl(roomnum);
                // Only rooms shown as empty are relabelled. The change is made on the control's
                // in-memory model and then redrawn. Rooms that are not in the grid, for example in
                // single-room mode, give null and are skipped.
                if (control != null && control.CurrentRoomModel.status == "空房")
                {
                    control.CurrentRoomModel.status = "预订";
                    control.loadInfo();
                }
            }
        }

        /// <summary>
        /// 播放新预订声音
        /// </summary>
        private void playSound()
        {
            try
            {
                // The wave file is looked for beside the executable. Load reads the file
                // synchronously, and Play then plays it without waiting. A missing or unreadable
                // file throws, and the catch ignores it, so a booking produces no sound in that
                // case.
                SoundPlayer sp = new SoundPlayer();
                sp.SoundLocation = Application.StartupPath + @"\order.wav";
                sp.Load();
                sp.Play();                
            }
            catch 
            {
                
            }            
        }

        /// <summary>
        /// 播放房间即将到期提示声音
        /// </summary>
        private void playSoundRoomAlter()
        {
            try
            {
                SoundPlayer sp = new SoundPlayer();
                // Works the same way as playSound, using a separate file for the leave-time
                // reminder.
                sp.SoundLocation = Application.StartupPath + @"\room.wav";
                sp.Load();
                sp.Play();
            }
            catch
            {

            }
        }

        #endregion


        #region Timer Tick事件
        /// <summary>
        /// Runs every 10 seconds, as set in the designer. Bookings are checked before the
        /// leave-time reminders. leaveSystem stops the timer when the user logs out.
        /// </summary>
        private void tmOrderList_Tick(object sender, EventArgs e)
        {
            SetOrderListLinkText();
            SetRoomAlter();
        }        
        #endregion


        #endregion

        #region 通用方法
        #region 显示房间
        /// <summary>
        /// 显示房间
        /// </summary>
        public void showRoom()
        {
            // Clearing removes every child control, labEnd included. If no hotel is loaded, the
            // method returns with the panel left empty.
            pMain.Panel2.Controls.Clear();          
            if (currentHotel == null)
            {
                return;
            }
            if (roomBLL == null)
            {
                roomBLL = new RoomBLL() ;
            }
            List<RoomModel> roomList = new List<RoomModel>();
            if (roomNum != "")
            {
                // In single-room mode, the result of GetModel is added directly, without checking
                // it.
                RoomModel room = roomBLL.GetModel(this.currentHotel.Id, roomNum);
                roomList.Add(room);
            }
            else
            {
                roomList = roomBLL.GetModelList(this.currentHotel.Id, "");
            }
            
            foreach (RoomModel room in roomList)
            {
                // Each control receives this form, so it can call back into its public members.
                RoomControl control = new RoomControl(room,currentHotel,currentAccount ,this);  
                pMain.Panel2.Controls.Add(control);
            }
            setPosition();            
            
        }
        /// <summary>
        /// 设置房间的位置
        /// </summary>
        public void setPosition()
        {
            // On an AutoScroll panel, Location is taken relative to the current scroll offset.
            // Scrolling back to the top first makes the positions computed below absolute.
            if (pMain.Panel2.VerticalScroll.Value != 0)
            {
                pMain.Panel2.VerticalScroll.Value = 0;
            }
            // Rooms are laid out left to right and wrap when the next one would pass width. With a
            // 700 px panel, width is 690. Rooms go at x = 10, 175, 340 and 505. The next x would
            // be 670, and 670 + 155 = 825 > 690, so the layout wraps to x = 10 and moves down 182
            // px. That gives four rooms per row.
            int width = pMain.Panel2.Width - 10;  //容器行宽
            int controlWidth = 155;               //控件宽
            int controlHeight = 172;              //控件高
            int distance = 10;                    //控件间隔

            Point point = new Point(10, 10);
            List<RoomControl> conList = new List<RoomControl>();

            foreach (Control control in pMain.Panel2.Controls)
            {

                if (control is RoomControl)
                {
                    control.Location = point;
                    point.X += controlWidth + distance;

                    // The wrap is checked after advancing, so the point always holds the slot for
                    // the next room.
                    if (point.X + controlWidth > width)
                    {
                        point.X = 10;
                        point.Y += controlHeight + distance;
                    }
                }
            }
            // labEnd goes one more row below the current point. If the last row was already full,
            // the point has wrapped, so the label sits two rows below the last room's row. With
            // four rooms in the 700 px example, the point has wrapped to y = 192, and the label
            // goes to y = 374.
            if (pMain.Panel2.Controls.Count > 0)
            {
                point.X = 10;
                point.Y += controlHeight + distance;
                labEnd.Location = point;
                pMain.Panel2.Controls.Add(labEnd); //添加一个空的包含所有项目

            }           
        }
        /// <summary>
        /// 添加一个房间
        /// </summary>
        /// <param name="room"></param>
        public void AddRoom(RoomModel room)
        {
            // Only a control is added and the whole grid is laid out again. The database is not
            // re-read and the counters are not refreshed.
            RoomControl rc = new RoomControl(room, currentHotel, currentAccount ,this);
            this.pMain.Panel2.Controls.Add(rc);
            setPosition();
        }

        /// <summary>
        /// 删除一个房间
        /// </summary>
        /// <param name="room"></param>
        public void DeleteRoom(RoomModel room)
        {
        }
        /// <summary>
        /// 根据房间号找到对应控件
        /// </summary>
        /// <param name="roomnum">房间号</param>
        /// <returns></returns>
        public RoomControl GetRoomControl(string roomnum)
        {
            // A linear search over the panel that returns the first RoomControl whose room number
            // matches exactly. It returns null when no such room is shown.
            RoomControl rc=null;
            for (int i = 0; i < pMain.Panel2.Controls.Count; i++)
            {
                if (pMain.Panel2.Controls[i] is RoomControl)
                {
                    if ((pMain.Panel2.Controls[i] as RoomControl).CurrentRoomModel.num == roomnum)
                    {
                        rc = pMain.Panel2.Controls[i] as RoomControl;
                        break;
                    }
                }
            }
            return rc;

        }
        #endregion

        #endregion

        /// <summary>
        /// 主窗口关闭后退出程序
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Environment.Exit ends the whole process, including any other open forms such as a
            // login form.
            Environment.Exit(0);
        }

        #region 显示界面

        #region 会员管理
        /// <summary>
        /// 添加会员菜单显示添加界面
        /// </summary>
        private void AddMemberTSMI_Click(object sender, EventArgs e)
        {
            showMemberAddForm();            
        }
        /// <summary>
        /// 会员查询菜单显示会员查询界面
        /// </summary>
        private void FindMemberTSMI_Click(object sender, EventArgs e)
        {
            showMemberFindForm();            
        }
        /// <summary>
        /// 管理会员菜单显示会员管理界面
        /// </summary>
        private void MemberListTSMI_Click(object sender, EventArgs e)
        {
            showMemberListForm();            
        }
        /// <summary>
        /// 显示会员冲值界面
        /// </summary>
        private void tsmiMemberDeposit_Click(object sender, EventArgs e)
        {
            showMemberDepositForm();
        }
        /// <summary>
        /// 系统设置
        /// </summary>
        private void tsmiDepositRule_Click(object sender, EventArgs e)
        {
            showSysConfigEditForm();
        }
        #endregion

        #region 酒店管理

        /// <summary>
        /// 增加酒店
        /// </summary>
        private void tsmiHotelAdd_Click(object sender, EventArgs e)
        {
            showHotelAddForm();            
        }
        /// <summary>
        /// 酒店列表
        /// </summary>
        private void tsmiHotelList_Click(object sender, EventArgs e)
        {
            showHotelList();
        }
        /// <summary>
        /// 切换酒店
        /// </summary>
        private void tsmiHotelChange_Click(object sender, EventArgs e)
        {
            showHotelChange();            
        }
        /// <summary>
        /// 修改当前酒店信息
        /// </summary>
        private void 修改酒店基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showCurrentHotelEdit();            
        }
        /// <summary>
        /// 打开统计窗口
        /// </summary>
        private void tsmiHotelNum_Click(object sender, EventArgs e)
        {
            showHotelCount();            
        }
        #endregion

        #region 房间管理


        /// <summary>
        /// 添加房间
        /// </summary>
        private void tsmiRoomAdd_Click(object sender, EventArgs e)
        {
            showRoomAddForm();            
        }
        /// <summary>
        /// 查找房间
        /// </summary>
        private void tsmiRoomFind_Click(object sender, EventArgs e)
        {
            showRoomFindForm();            
        }
        /// <summary>
        /// 显示全部房间
        /// </summary>
        private void tsmiRoomShowAll_Click(object sender, EventArgs e)
        {
            showRoomAll();            
        }

     
        #endregion

        #region 入住管理
        /// <summary>
        /// 普通入住
        /// </summary>
        private void tsmiIntoNormal_Click(object sender, EventArgs e)
        {
            showHotelIntoForm("普客"); 
        }
        /// <summary>
        /// 会员入住
        /// </summary>
        private void tsmiIntoMember_Click(object sender, EventArgs e)
        {
            showHotelIntoForm("会员");
        }
        /// <summary>
        /// 入住列表
        /// </summary>
        private void tsmiIntoList_Click(object sender, EventArgs e)
        {
            showHotelIntoListForm();            
        }
        #endregion

        #region 系统管理
        /// <summary>
        /// 添加帐号菜单
        /// </summary>
        private void tsmiAccountAdd_Click(object sender, EventArgs e)
        {
            showAccountAdd();            
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        private void tsmiPasswordChange_Click(object sender, EventArgs e)
        {
            showPasswordChange();            
        }
        /// <summary>
        /// 帐号管理
        /// </summary>
        private void tsmiAccountList_Click(object sender, EventArgs e)
        {
            showAccountList();        
        }
        /// <summary>
        /// 字典设置
        /// </summary>
        private void tsmiDictionary_Click(object sender, EventArgs e)
        {
            showDictionaryForm();
        }

        /// <summary>
        /// 注销
        /// </summary>
        private void tsmiLeave_Click(object sender, EventArgs e)
        {
            leaveSystem();
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void QuitTSMI_Click(object sender, EventArgs e)
        {
            quitSystem();
        }

        #endregion

        #region 添加会员
        /// <summary>
        /// 添加会员
        /// </summary>
        private void addMemberTSB_Click(object sender, EventArgs e)
        {
            showMemberAddForm();
        }
        #endregion

        #region 普通入住
        /// <summary>
        /// 普通入住
        /// </summary>
        private void tsbIntoNormal_Click(object sender, EventArgs e)
        {
            showHotelIntoForm("普客");     
        }
        #endregion

        #region 会员入住
        /// <summary>
        /// 会员入住
        /// </summary>
        private void tsbIntoMember_Click(object sender, EventArgs e)
        {
            showHotelIntoForm("会员");            
        }
        #endregion
        #region 入住查询
        /// <summary>
        /// 入住查询
        /// </summary>
        private void tsbMemberFind_Click(object sender, EventArgs e)
        {            
            showHotelIntoListForm();
        }
        #endregion      

        #region 显示全部房间
        /// <summary>
        /// 显示全部房间
        /// </summary>
        private void tsbRoomShowAll_Click(object sender, EventArgs e)
        {
            showRoomAll();
        }
        #endregion

        #region 运营统计
        /// <summary>
        /// 运营统计
        /// </summary>
        private void tsbRoomFind_Click(object sender, EventArgs e)
        {            
            showHotelCount();
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        private void tsbPasswordChange_Click(object sender, EventArgs e)
        {
            showPasswordChange();
        }
        #endregion


        /// <summary>
        /// 查看新订单
        /// </summary>
        private void linkOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showOrderList();
        }
        /// <summary>
        /// 查看新订单
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            showOrderList();
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        private void quitTSB_Click(object sender, EventArgs e)
        {
            quitSystem();
        }     
        

        /// <summary>
        /// 主窗口关闭事件
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes hides the window and exits the process. No sets Cancel, so the window stays
            // open.
            DialogResult dr = MessageBox.Show("是否要退出welvivo？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.Hide();
                Environment.Exit(0);
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region 具体调用的窗口

        /// <summary>
        /// 显示酒店添加对话框
        /// </summary>
        private void showHotelAddForm()
        {            
            // Every helper in this region opens a modal dialog. Some pass this form as owner and
            // some do not. None of them rebuild the room grid or the counters after the dialog
            // closes.
            frmHotelAdd form = new frmHotelAdd(currentHotel, currentAccount);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示会员添加对话框
        /// </summary>
        private void showMemberAddForm()
        {            
            frmMemberAdd form = new frmMemberAdd(currentHotel);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示会员查询对话框
        /// </summary>
        private void showMemberFindForm()
        {
            frmMemberFind form = new frmMemberFind(currentHotel ,currentAccount);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示充值窗口
        /// </summary>
        private void showMemberDepositForm()
        {
            frmMemberDeposit form = new frmMemberDeposit(currentHotel,currentAccount);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示会员列表界面
        /// </summary>
        private void showMemberListForm()
        {            
            frmMemberList form = new frmMemberList(currentHotel, currentAccount ,"");            
            form.ShowDialog();
        }
        /// <summary>
        /// 显示系统设置窗口
        /// </summary>
        private void showSysConfigEditForm()
        {
            frmSysConfig form = new frmSysConfig(currentHotel);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示酒店列表
        /// </summary>
        private void showHotelList()
        {
            frmHotelList form = new frmHotelList(currentHotel, currentAccount);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示酒店切换窗口
        /// </summary>
        private void showHotelChange()
        {
            frmHotelChange form = new frmHotelChange(currentHotel, currentAccount);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示当前酒店编辑对话框
        /// </summary>
        private void showCurrentHotelEdit()
        {
            int hotelId = currentHotel.Id;
            frmHotelEdit form = new frmHotelEdit(currentHotel,this.currentAccount, hotelId);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示酒店统计窗口
        /// </summary>
        private void showHotelCount()
        {
            frmCount form = new frmCount(currentHotel, currentAccount);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示房间添加窗口
        /// </summary>
        private void showRoomAddForm()
        {
            frmRoomAdd form = new frmRoomAdd(currentHotel, currentAccount);
            // Owner is set before ShowDialog, so the dialog can reach this form through its Owner
            // property.
            form.Owner = this;
            form.ShowDialog();
        }
        /// <summary>
        /// 显示房间查询窗口
        /// </summary>
        private void showRoomFindForm()
        {
            frmRoomFind form = new frmRoomFind(currentHotel);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示全部房间
        /// </summary>
        private void showRoomAll()
        {
            // Clears single-room mode, rebuilds the grid for every room, then re-runs the counters
            // and the booking check.
            roomNum = "";
            showRoom();
            showInfo();
        }
        /// <summary>
        /// 显示入住窗口
        /// </summary>
        private void showHotelIntoForm(string type)
        {
            frmHotelIntoAdd form = new frmHotelIntoAdd(currentHotel, currentAccount ,type);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示入住列表窗口
        /// </summary>
        private void showHotelIntoListForm()
        {
            frmHotelIntoList form = new frmHotelIntoList(currentHotel);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示添加帐号窗口
        /// </summary>
        private void showAccountAdd()
        {
            // Any type other than this exact string gets frmAccountAddNormal.
            if (currentAccount.Type != "系统管理员")
            {
                frmAccountAddNormal form = new frmAccountAddNormal(currentHotel, currentAccount);
                form.ShowDialog(this);
            }
            else
            {
                frmAccountAdd form = new frmAccountAdd(currentHotel, currentAccount);
                form.ShowDialog(this);
            }
            
        }
        /// <summary>
        /// 显示帐号管理窗口
        /// </summary>
        private void showAccountList()
        {
            frmAccountList form = new frmAccountList(currentHotel, currentAccount);
            form.ShowDialog();
        }
        /// <summary>
        /// 显示字典设置窗体
        /// </summary>
        private void showDictionaryForm()
        {
            frmDictionary form = new frmDictionary(currentHotel, currentAccount);
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示预订列表
        /// </summary>
        private void showOrderList()
        {           
            frmOrderList form = new frmOrderList(currentAccount, currentHotel);                      
            form.ShowDialog(this);
        }
        /// <summary>
        /// 显示密码修改对话框
        /// </summary>
        private void showPasswordChange()
        {
            frmPasswordChange form = new frmPasswordChange(currentAccount);
            form.ShowDialog();
        }
        /// <summary>
        /// 注销
        /// </summary>
        private void leaveSystem()
        {
            this.Hide();
            // Stopping the timer keeps the hidden window from playing sounds or opening reminder
            // windows while logged out. This form is hidden, not closed.
            tmOrderList.Stop();     //隐藏的主窗口不再查询订单，登陆时释放
            frmLogin form = new frmLogin();
            form.Show();
        }
        /// <summary>
        /// 退出系统
        /// </summary>
        private void quitSystem()
        {
            // Uses the same prompt as frmMain_FormClosing. On No, nothing happens and the window
            // stays open.
            DialogResult dr = MessageBox.Show("是否要退出welvivo？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.Hide();
                Environment.Exit(0);
            }
        }

        #endregion

        private void pMain_Panel2_Resize(object sender, EventArgs e)
        {
            // Re-running the layout on resize lets the number of rooms per row follow the panel
            // width.
            setPosition();
        }

        #region 订单提示变量
        /// <summary>
        /// orderListBLL and hotelIntoBLL are created on first use in the timer path. orderListCount
        /// holds the previous booking count, which SetOrderListLinkText compares against to decide
        /// whether to play a sound.
        /// </summary>
        OrderListBLL orderListBLL;
        int orderListCount=0;
        HotelIntoBLL hotelIntoBLL;
        #endregion        


      

       

       
    }
}
