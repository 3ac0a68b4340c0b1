/*
 * Searches one hotel's check-in records by check-in date range and an optional room number, and
 * shows them a page at a time. The constructor presets the last seven days and loads the first
 * page. The search button resets to page one, while the previous and next buttons move pageNum
 * within 1..pageCount. Each of them goes through bindData, which recounts matching rows,
 * recomputes pageCount, fetches the current page and fills in guest names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.Model;
using MiriRel.BLL;

namespace MiriRel.Client
{
    /// <summary>
    /// 入住信息查询
    /// </summary>
    public class frmHotelIntoList : Form
    {
        private IContainer components = null;
        private GroupBox gbSearch;
        private Label labStart;
        private DateTimePicker dtStart;
        private Label labEnd;
        private DateTimePicker dtEnd;
        private Label labRoomNum;
        private TextBox txtRoomNum;
        private Button btnSearch;
        private DataGridView dvHotelInto;
        private DataGridViewTextBoxColumn RoomNum;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn Mid;
        private DataGridViewTextBoxColumn IntoTime;
        private DataGridViewTextBoxColumn LeaveTime;
        private DataGridViewTextBoxColumn PayType;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn TotalPrice;
        private DataGridViewTextBoxColumn Foregift;
        private Button btnPrev;
        private Button btnNext;
        private Label labPage;

        private HotelModel currentHotelModel;
        private HotelIntoBLL hotelIntoBLL;
        private MemberBLL memberBLL;
        /// <summary>
        /// Current page, counted from 1. pageCount is recomputed on each bindData, and pageSize
        /// rows are fetched per page.
        /// </summary>
        private int pageNum = 1;
        private int pageCount = 1;
        private int pageSize = 20;

        public frmHotelIntoList(HotelModel hm)
        {
            InitializeComponent();
            currentHotelModel = hm;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "入住信息查询 - " + Config.SoftName + Config.SoftVersion;
            // Default range covers the seven days before today plus today itself, since bindData
            // makes the end date inclusive.
            dtStart.Value = DateTime.Now.Date.AddDays(-7);
            dtEnd.Value = DateTime.Now.Date;
            bindData();
        }

        /// <summary>
        /// 按日期（及房间号）分页查询入住信息
        /// </summary>
        private void bindData()
        {
            if (hotelIntoBLL == null)
            {
                hotelIntoBLL = new HotelIntoBLL();
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            DateTime start = dtStart.Value.Date;
            // Adding one day puts the whole end date inside the range: the bound becomes midnight
            // at the start of the following day.
            DateTime end = dtEnd.Value.Date.AddDays(1);
            string where = "";
            string roomnum = txtRoomNum.Text.Trim();
            // The room filter is an exact match. Single quotes are doubled before the text is
            // placed inside the SQL literal.
            if (roomnum != "")
            {
                where = "roomnum='" + roomnum.Replace("'", "''") + "'";
            }
            // The count filter carries the date range itself and keeps check-ins strictly after
            // start and strictly before end. GetList receives start and end as separate arguments
            // instead.
            string countWhere = string.Format("intotime>'{0}' and intotime<'{1}'", start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"));
            if (where != "")
            {
                countWhere += " and " + where;
            }
            int count = hotelIntoBLL.GetRecordCount(currentHotelModel.Id, countWhere);
            // Ceiling division with at least one page: 45 rows at 20 per page give (45+19)/20 = 3
            // pages, and 0 rows still give 1.
            pageCount = Math.Max(1, (count + pageSize - 1) / pageSize);
            // Keeps the current page valid when a new count yields fewer pages.
            if (pageNum > pageCount)
            {
                pageNum = pageCount;
            }
            DataTable dt = hotelIntoBLL.GetList(currentHotelModel.Id, where, start, end, pageNum, pageSize).Tables[0];
            // Extra column that the grid's guest column binds to. Each row gets the name of the
            // member found by its pointid, and rows with no such member keep an empty name.
            dt.Columns.Add("name");
            foreach (DataRow dr in dt.Rows)
            {
                MemberModel member = memberBLL.GetModel(Convert.ToInt32(dr["pointid"]));
                if (member != null)
                {
                    dr["name"] = member.Name;
                }
            }
            dvHotelInto.AutoGenerateColumns = false;
            dvHotelInto.DataSource = dt;
            labPage.Text = string.Format("共{0}条  第{1}/{2}页", count, pageNum, pageCount);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts from the first page.
            pageNum = 1;
            bindData();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (pageNum > 1)
            {
                pageNum--;
                bindData();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pageNum < pageCount)
            {
                pageNum++;
                bindData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbSearch = new GroupBox();
            this.labStart = new Label();
            this.dtStart = new DateTimePicker();
            this.labEnd = new Label();
            this.dtEnd = new DateTimePicker();
            this.labRoomNum = new Label();
            this.txtRoomNum = new TextBox();
            this.btnSearch = new Button();
            this.dvHotelInto = new DataGridView();
            this.RoomNum = new DataGridViewTextBoxColumn();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.Mid = new DataGridViewTextBoxColumn();
            this.IntoTime = new DataGridViewTextBoxColumn();
            this.LeaveTime = new DataGridViewTextBoxColumn();
            this.PayType = new DataGridViewTextBoxColumn();
            this.Price = new DataGridViewTextBoxColumn();
            this.TotalPrice = new DataGridViewTextBoxColumn();
            this.Foregift = new DataGridViewTextBoxColumn();
            this.btnPrev = new Button();
            this.btnNext = new Button();
            this.labPage = new Label();
            this.gbSearch.SuspendLayout();
            ((ISupportInitialize)(this.dvHotelInto)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.labStart);
            this.gbSearch.Controls.Add(this.dtStart);
            this.gbSearch.Controls.Add(this.labEnd);
            this.gbSearch.Controls.Add(this.dtEnd);
            this.gbSearch.Controls.Add(this.labRoomNum);
            this.gbSearch.Controls.Add(this.txtRoomNum);
            this.gbSearch.Controls.Add(this.btnSearch);
            this.gbSearch.Location = new Point(11, 10);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new Size(860, 55);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "查询条件";
            // 
            // labStart
            // 
            this.labStart.AutoSize = true;
            this.labStart.Location = new Point(15, 25);
            this.labStart.Name = "labStart";
            this.labStart.Size = new Size(65, 12);
            this.labStart.Text = "开始日期：";
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd";
            this.dtStart.Format = DateTimePickerFormat.Custom;
            this.dtStart.Location = new Point(82, 21);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(120, 21);
            this.dtStart.TabIndex = 0;
            // 
            // labEnd
            // 
            this.labEnd.AutoSize = true;
            this.labEnd.Location = new Point(220, 25);
            this.labEnd.Name = "labEnd";
            this.labEnd.Size = new Size(65, 12);
            this.labEnd.Text = "结束日期：";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd";
            this.dtEnd.Format = DateTimePickerFormat.Custom;
            this.dtEnd.Location = new Point(287, 21);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(120, 21);
            this.dtEnd.TabIndex = 1;
            // 
            // labRoomNum
            // 
            this.labRoomNum.AutoSize = true;
            this.labRoomNum.Location = new Point(425, 25);
            this.labRoomNum.Name = "labRoomNum";
            this.labRoomNum.Size = new Size(53, 12);
            this.labRoomNum.Text = "房间号：";
            // 
            // txtRoomNum
            // 
            this.txtRoomNum.Location = new Point(480, 21);
            this.txtRoomNum.MaxLength = 20;
            this.txtRoomNum.Name = "txtRoomNum";
            this.txtRoomNum.Size = new Size(100, 21);
            this.txtRoomNum.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(595, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 25);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dvHotelInto
            // 
            this.dvHotelInto.AllowUserToAddRows = false;
            this.dvHotelInto.AllowUserToDeleteRows = false;
            this.dvHotelInto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvHotelInto.Columns.AddRange(new DataGridViewColumn[] {
            this.RoomNum,
            this.MemberName,
            this.Mid,
            this.IntoTime,
            this.LeaveTime,
            this.PayType,
            this.Price,
            this.TotalPrice,
            this.Foregift});
            this.dvHotelInto.Location = new Point(11, 72);
            this.dvHotelInto.MultiSelect = false;
            this.dvHotelInto.Name = "dvHotelInto";
            this.dvHotelInto.ReadOnly = true;
            this.dvHotelInto.RowHeadersVisible = false;
            this.dvHotelInto.RowTemplate.Height = 23;
            this.dvHotelInto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvHotelInto.Size = new Size(860, 380);
            this.dvHotelInto.TabIndex = 1;
            // 
            // RoomNum
            // 
            this.RoomNum.DataPropertyName = "roomnum";
            this.RoomNum.HeaderText = "房间号";
            this.RoomNum.Name = "RoomNum";
            this.RoomNum.ReadOnly = true;
            this.RoomNum.Width = 60;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "name";
            this.MemberName.HeaderText = "客人";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 80;
            // 
            // Mid
            // 
            this.Mid.DataPropertyName = "mid";
            this.Mid.HeaderText = "身份证";
            this.Mid.Name = "Mid";
            this.Mid.ReadOnly = true;
            this.Mid.Width = 140;
            // 
            // IntoTime
            // 
            this.IntoTime.DataPropertyName = "intotime";
            this.IntoTime.HeaderText = "进店时间";
            this.IntoTime.Name = "IntoTime";
            this.IntoTime.ReadOnly = true;
            this.IntoTime.Width = 130;
            // 
            // LeaveTime
            // 
            this.LeaveTime.DataPropertyName = "leavetime";
            this.LeaveTime.HeaderText = "离店时间";
            this.LeaveTime.Name = "LeaveTime";
            this.LeaveTime.ReadOnly = true;
            this.LeaveTime.Width = 130;
            // 
            // PayType
            // 
            this.PayType.DataPropertyName = "paytype";
            this.PayType.HeaderText = "支付方式";
            this.PayType.Name = "PayType";
            this.PayType.ReadOnly = true;
            this.PayType.Width = 70;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "price";
            this.Price.HeaderText = "房价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 70;
            // 
            // TotalPrice
            // 
            this.TotalPrice.DataPropertyName = "totalprice";
            this.TotalPrice.HeaderText = "总价";
            this.TotalPrice.Name = "TotalPrice";
            this.TotalPrice.ReadOnly = true;
            this.TotalPrice.Width = 80;
            // 
            // Foregift
            // 
            this.Foregift.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Foregift.DataPropertyName = "foregift";
            this.Foregift.HeaderText = "押金";
            this.Foregift.Name = "Foregift";
            this.Foregift.ReadOnly = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(715, 460);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(75, 25);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "上一页";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(796, 460);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 25);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // labPage
            // 
            this.labPage.AutoSize = true;
            this.labPage.Location = new Point(15, 466);
            this.labPage.Name = "labPage";
            this.labPage.Size = new Size(100, 12);
            this.labPage.Text = "共0条";
            // 
            // frmHotelIntoList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(882, 495);
            this.Controls.Add(this.gbSearch);
            this.Controls.Add(this.dvHotelInto);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.labPage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmHotelIntoList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelIntoList";
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((ISupportInitialize)(this.dvHotelInto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
