/*
 * Lists, searches and pages the current hotel's members in a grid, and lets the user top up, lock,
 * unlock or delete the selected ones. The name key, the type filter and the page number are kept
 * in fields; the search and paging buttons change them and then call bindData, which reads the
 * record count, clamps the page and binds one page of rows. Each member action ends by calling
 * bindData again, so the grid reflects what was written. The constructor's call to bindData
 * creates memberBLL before any button handler can use it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 管理会员
    /// </summary>
    public class frmMemberList : Form
    {
        private IContainer components = null;
        private GroupBox gbFind;
        private Label labName;
        private TextBox txtName;
        private Label labType;
        private ComboBox cbType;
        private Button btnSearch;
        private DataGridView dvMember;
        private DataGridViewTextBoxColumn MemberID;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn MemberPhone;
        private DataGridViewTextBoxColumn MemberIDNumber;
        private DataGridViewTextBoxColumn MemberSex;
        private DataGridViewTextBoxColumn MemberAge;
        private DataGridViewTextBoxColumn MemberType;
        private DataGridViewTextBoxColumn MemberSource;
        private DataGridViewTextBoxColumn MemberPoint;
        private DataGridViewTextBoxColumn MemberMoney;
        private DataGridViewTextBoxColumn MemberLock;
        private Button btnPrev;
        private Label labPage;
        private Button btnNext;
        private Button btnMoneyAdd;
        private Button btnLock;
        private Button btnUnlock;
        private Button btnDelete;

        private HotelModel currentHotel;
        private AccountModel currentAccount;
        private MemberBLL memberBLL;
        /// <summary>
        /// The name filter applied by the last search; an empty string means no name filter.
        /// </summary>
        private string key = "";
        /// <summary>
        /// The type filter applied by the last search; "全部" means all types and selects the BLL
        /// overloads that take no type argument.
        /// </summary>
        private string type = "全部";
        /// <summary>
        /// The current page, starting at 1; bindData keeps it within 1..pageCount.
        /// </summary>
        private int pageNum = 1;
        /// <summary>
        /// The total number of pages, never below 1, so an empty result still shows page 1 of 1.
        /// </summary>
        private int pageCount = 1;
        private int pageSize = 10;

        public frmMemberList(HotelModel hm, AccountModel am, string key)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            this.key = key;
            loadInfo();
        }

        /// <summary>
        /// 载入信息
        /// </summary>
        private void loadInfo()
        {
            this.Text = "管理会员 - " + Config.SoftName + Config.SoftVersion;
            txtName.Text = key;
            // Index 0 is "全部", which matches the initial value of the type field.
            cbType.SelectedIndex = 0;
            bindData();
        }

        #region 查询与分页
        /// <summary>
        /// 按姓名和类型查询当前页的会员
        /// </summary>
        public void bindData()
        {
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            // Builds the name condition used only for the record count, doubling single quotes
            // inside the key; the list queries below receive the key as a separate "%key%" pattern
            // instead.
            string where = key == "" ? "" : "name like '%" + key.Replace("'", "''") + "%'";
            try
            {
                int count = type == "全部" ? memberBLL.GetRecordCount(currentHotel.Id, where) : memberBLL.GetRecordCount(currentHotel.Id, type, where);
                // Ceiling division: 23 records at 10 per page gives (23 + 9) / 10 = 3 pages, while
                // 0 records gives 0, which is then raised to 1.
                pageCount = Math.Max(1, (count + pageSize - 1) / pageSize);
                // Pulls the page back when the count has shrunk, for example after deleting every
                // row on the last page, so the list query never asks for a page beyond the end.
                if (pageNum > pageCount)
                {
                    pageNum = pageCount;
                }
                DataSet ds;
                if (key == "")
                {
                    ds = type == "全部" ? memberBLL.GetList(currentHotel.Id, "", "id", pageNum, pageSize) : memberBLL.GetList(currentHotel.Id, type, "", "id", pageNum, pageSize);
                }
                else
                {
                    ds = type == "全部" ? memberBLL.GetListLike(currentHotel.Id, "%" + key + "%", "id", pageNum, pageSize) : memberBLL.GetListLike(currentHotel.Id, type, "%" + key + "%", "id", pageNum, pageSize);
                }
                // Turning off auto-generation keeps only the designer columns, which pick their
                // data by DataPropertyName ("id", "name" and so on).
                dvMember.AutoGenerateColumns = false;
                dvMember.DataSource = ds.Tables[0];
                labPage.Text = string.Format("第{0}/{1}页 共{2}条", pageNum, pageCount, count);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The key and the type are read from the controls only here, so paging keeps using the
            // last searched filter even if the text box has been edited since.
            key = txtName.Text.Trim();
            type = cbType.Text;
            // A new filter can have fewer pages, so it always starts from the first page.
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
        #endregion

        #region 会员操作
        /// <summary>
        /// 给选中的会员充值
        /// </summary>
        private void btnMoneyAdd_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected, because the top-up dialog works on a single
            // member.
            if (dvMember.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选中一个要充值的会员！");
                return;
            }
            MemberModel member = null;
            try
            {
                // Loads the member again by the ID in the grid's hidden-name column "MemberID", so
                // the dialog gets current data rather than the possibly outdated grid row.
                member = memberBLL.GetModel(Convert.ToInt32(dvMember.SelectedRows[0].Cells["MemberID"].Value));
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询会员信息失败！" + ex.Message);
                return;
            }
            frmMemberMoneyAdd form = new frmMemberMoneyAdd(currentAccount, member);
            form.ShowDialog(this);
            form.Dispose();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            setLock("锁定");
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            setLock("解锁");
        }

        /// <summary>
        /// 锁定或解锁选中的会员
        /// </summary>
        private void setLock(string lockMark)
        {
            // Several rows may be selected; each one is loaded, given the new lock text and saved
            // separately.
            if (dvMember.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选中要" + lockMark + "的会员！");
                return;
            }
            try
            {
                // If one update throws, the loop stops and the members already saved stay changed;
                // the refresh after the catch shows that mixed state.
                foreach (DataGridViewRow row in dvMember.SelectedRows)
                {
                    MemberModel member = memberBLL.GetModel(Convert.ToInt32(row.Cells["MemberID"].Value));
                    member.Lock = lockMark;
                    memberBLL.Update(member);
                }
                MessageBox.Show(lockMark + "会员成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(lockMark + "会员失败！" + ex.Message);
            }
            bindData();
        }

        /// <summary>
        /// 删除选中的会员
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dvMember.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选中要删除的会员！");
                return;
            }
            DialogResult dr = MessageBox.Show("确定要删除选中的会员？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // The YesNo dialog can only return Yes or No, so anything other than No goes on to
            // delete.
            if (dr == DialogResult.No)
            {
                return;
            }
            string ids = "";
            foreach (DataGridViewRow row in dvMember.SelectedRows)
            {
                // Joins the selected IDs with commas, for example rows 3, 7 and 12 give "3,7,12",
                // which DeleteList receives as one string.
                ids += (ids == "" ? "" : ",") + row.Cells["MemberID"].Value;
            }
            try
            {
                memberBLL.DeleteList(ids);
                MessageBox.Show("删除会员成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除会员失败！" + ex.Message);
            }
            // Runs after both success and failure so the grid and the page count match the stored
            // data.
            bindData();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout; btnSearch is the AcceptButton, so Enter runs a
        /// search, and cbType is a DropDownList, so its Text is always one of its three items.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFind = new GroupBox();
            this.labName = new Label();
            this.txtName = new TextBox();
            this.labType = new Label();
            this.cbType = new ComboBox();
            this.btnSearch = new Button();
            this.dvMember = new DataGridView();
            this.MemberID = new DataGridViewTextBoxColumn();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.MemberPhone = new DataGridViewTextBoxColumn();
            this.MemberIDNumber = new DataGridViewTextBoxColumn();
            this.MemberSex = new DataGridViewTextBoxColumn();
            this.MemberAge = new DataGridViewTextBoxColumn();
            this.MemberType = new DataGridViewTextBoxColumn();
            this.MemberSource = new DataGridViewTextBoxColumn();
            this.MemberPoint = new DataGridViewTextBoxColumn();
            this.MemberMoney = new DataGridViewTextBoxColumn();
            this.MemberLock = new DataGridViewTextBoxColumn();
            this.btnPrev = new Button();
            this.labPage = new Label();
            this.btnNext = new Button();
            this.btnMoneyAdd = new Button();
            this.btnLock = new Button();
            this.btnUnlock = new Button();
            this.btnDelete = new Button();
            this.gbFind.SuspendLayout();
            ((ISupportInitialize)(this.dvMember)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFind
            // 
            this.gbFind.Controls.Add(this.labName);
            this.gbFind.Controls.Add(this.txtName);
            this.gbFind.Controls.Add(this.labType);
            this.gbFind.Controls.Add(this.cbType);
            this.gbFind.Controls.Add(this.btnSearch);
            this.gbFind.Location = new Point(11, 11);
            this.gbFind.Name = "gbFind";
            this.gbFind.Size = new Size(742, 56);
            this.gbFind.TabIndex = 0;
            this.gbFind.TabStop = false;
            this.gbFind.Text = "查询会员";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(15, 26);
            this.labName.Name = "labName";
            this.labName.Size = new Size(47, 12);
            this.labName.TabIndex = 0;
            this.labName.Text = "姓 名：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(65, 22);
            this.txtName.MaxLength = 18;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(150, 21);
            this.txtName.TabIndex = 1;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new Point(235, 26);
            this.labType.Name = "labType";
            this.labType.Size = new Size(47, 12);
            this.labType.TabIndex = 2;
            this.labType.Text = "类 型：";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "全部",
            "会员",
            "普客"});
            this.cbType.Location = new Point(285, 22);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(100, 20);
            this.cbType.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(405, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 25);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dvMember
            // 
            this.dvMember.AllowUserToAddRows = false;
            this.dvMember.AllowUserToDeleteRows = false;
            this.dvMember.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvMember.Columns.AddRange(new DataGridViewColumn[] {
            this.MemberID,
            this.MemberName,
            this.MemberPhone,
            this.MemberIDNumber,
            this.MemberSex,
            this.MemberAge,
            this.MemberType,
            this.MemberSource,
            this.MemberPoint,
            this.MemberMoney,
            this.MemberLock});
            this.dvMember.Location = new Point(11, 75);
            this.dvMember.Name = "dvMember";
            this.dvMember.ReadOnly = true;
            this.dvMember.RowHeadersVisible = false;
            this.dvMember.RowTemplate.Height = 23;
            this.dvMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvMember.Size = new Size(742, 290);
            this.dvMember.TabIndex = 1;
            // 
            // MemberID
            // 
            this.MemberID.DataPropertyName = "id";
            this.MemberID.HeaderText = "ID";
            this.MemberID.Name = "MemberID";
            this.MemberID.ReadOnly = true;
            this.MemberID.Width = 40;
            // 
            // MemberName
            // 
            this.MemberName.DataPropertyName = "name";
            this.MemberName.HeaderText = "姓名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            this.MemberName.Width = 70;
            // 
            // MemberPhone
            // 
            this.MemberPhone.DataPropertyName = "phone";
            this.MemberPhone.HeaderText = "手机号";
            this.MemberPhone.Name = "MemberPhone";
            this.MemberPhone.ReadOnly = true;
            this.MemberPhone.Width = 90;
            // 
            // MemberIDNumber
            // 
            this.MemberIDNumber.DataPropertyName = "idnumber";
            this.MemberIDNumber.HeaderText = "身份证号";
            this.MemberIDNumber.Name = "MemberIDNumber";
            this.MemberIDNumber.ReadOnly = true;
            this.MemberIDNumber.Width = 140;
            // 
            // MemberSex
            // 
            this.MemberSex.DataPropertyName = "sex";
            this.MemberSex.HeaderText = "性别";
            this.MemberSex.Name = "MemberSex";
            this.MemberSex.ReadOnly = true;
            this.MemberSex.Width = 40;
            // 
            // MemberAge
            // 
            this.MemberAge.DataPropertyName = "age";
            this.MemberAge.HeaderText = "年龄";
            this.MemberAge.Name = "MemberAge";
            this.MemberAge.ReadOnly = true;
            this.MemberAge.Width = 40;
            // 
            // MemberType
            // 
            this.MemberType.DataPropertyName = "type";
            this.MemberType.HeaderText = "类型";
            this.MemberType.Name = "MemberType";
            this.MemberType.ReadOnly = true;
            this.MemberType.Width = 50;
            // 
            // MemberSource
            // 
            this.MemberSource.DataPropertyName = "source";
            this.MemberSource.HeaderText = "来源";
            this.MemberSource.Name = "MemberSource";
            this.MemberSource.ReadOnly = true;
            this.MemberSource.Width = 70;
            // 
            // MemberPoint
            // 
            this.MemberPoint.DataPropertyName = "point";
            this.MemberPoint.HeaderText = "积分";
            this.MemberPoint.Name = "MemberPoint";
            this.MemberPoint.ReadOnly = true;
            this.MemberPoint.Width = 60;
            // 
            // MemberMoney
            // 
            this.MemberMoney.DataPropertyName = "money";
            this.MemberMoney.HeaderText = "余额";
            this.MemberMoney.Name = "MemberMoney";
            this.MemberMoney.ReadOnly = true;
            this.MemberMoney.Width = 70;
            // 
            // MemberLock
            // 
            this.MemberLock.DataPropertyName = "lock";
            this.MemberLock.HeaderText = "状态";
            this.MemberLock.Name = "MemberLock";
            this.MemberLock.ReadOnly = true;
            this.MemberLock.Width = 50;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(11, 375);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(75, 25);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "上一页";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // labPage
            // 
            this.labPage.AutoSize = true;
            this.labPage.Location = new Point(95, 381);
            this.labPage.Name = "labPage";
            this.labPage.Size = new Size(0, 12);
            this.labPage.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(230, 375);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 25);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnMoneyAdd
            // 
            this.btnMoneyAdd.Location = new Point(435, 375);
            this.btnMoneyAdd.Name = "btnMoneyAdd";
            this.btnMoneyAdd.Size = new Size(75, 25);
            this.btnMoneyAdd.TabIndex = 5;
            this.btnMoneyAdd.Text = "充值";
            this.btnMoneyAdd.UseVisualStyleBackColor = true;
            this.btnMoneyAdd.Click += new EventHandler(this.btnMoneyAdd_Click);
            // 
            // btnLock
            // 
            this.btnLock.Location = new Point(516, 375);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new Size(75, 25);
            this.btnLock.TabIndex = 6;
            this.btnLock.Text = "锁定";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new EventHandler(this.btnLock_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new Point(597, 375);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new Size(75, 25);
            this.btnUnlock.TabIndex = 7;
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(678, 375);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // frmMemberList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(764, 411);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.btnMoneyAdd);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.labPage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.dvMember);
            this.Controls.Add(this.gbFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmMemberList";
            this.gbFind.ResumeLayout(false);
            this.gbFind.PerformLayout();
            ((ISupportInitialize)(this.dvMember)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
