/*
 * Lists hotels in a read-only grid filtered by a name keyword, and lets the user edit or delete
 * the selected row. The constructor binds once through loadInfo, so hotelBLL exists before any
 * button can be clicked, and the delete handler relies on that. The key field keeps the last
 * search, so the reload after an edit or delete uses the same filter.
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
    /// 酒店列表
    /// </summary>
    public class frmHotelList : Form
    {
        private IContainer components = null;
        private Label labKey;
        private TextBox txtKey;
        private Button btnSearch;
        private DataGridView dvHotel;
        private DataGridViewTextBoxColumn HotelID;
        private DataGridViewTextBoxColumn HotelName;
        private DataGridViewTextBoxColumn HotelType;
        private DataGridViewTextBoxColumn HotelContract;
        private DataGridViewTextBoxColumn HotelPhone;
        private Button btnEdit;
        private Button btnDelete;

        /// <summary>
        /// Set by the constructor. Its Id stops the delete handler from removing this hotel, and it
        /// is passed on to the edit form.
        /// </summary>
        HotelModel currentHotel;
        AccountModel currentAccount;
        HotelBLL hotelBLL;
        /// <summary>
        /// Starts empty, so the first load passes an empty keyword to GetListLike. Only the search
        /// button changes it.
        /// </summary>
        string key = "";

        public frmHotelList(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "酒店列表 - " + Config.SoftName + Config.SoftVersion;
            bindData();
        }

        /// <summary>
        /// 按名称关键字查询酒店
        /// </summary>
        private void bindData()
        {
            if (hotelBLL == null)
            {
                hotelBLL = new HotelBLL();
            }
            try
            {
                // Only the five designer columns are shown, each bound to its field by
                // DataPropertyName.
                dvHotel.AutoGenerateColumns = false;
                dvHotel.DataSource = hotelBLL.GetListLike("", key).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取酒店信息失败！" + ex.Message);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            key = txtKey.Text.Trim();
            bindData();
        }

        /// <summary>
        /// 编辑选中的酒店
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dvHotel.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选中要编辑的酒店！");
                return;
            }
            // Cells[0] is the HotelID column, bound to "id". MultiSelect is off, so at most one
            // row is selected.
            int id = Convert.ToInt32(dvHotel.SelectedRows[0].Cells[0].Value);
            frmHotelEdit form = new frmHotelEdit(currentHotel, currentAccount, id);
            form.ShowDialog(this);
            // Reloads with the current key after the modal edit closes, whatever the edit's
            // outcome.
            bindData();
        }

        /// <summary>
        /// 删除选中的酒店及其会员、入住信息和帐号
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dvHotel.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选中要删除的酒店！");
                return;
            }
            int id = Convert.ToInt32(dvHotel.SelectedRows[0].Cells[0].Value);
            if (id == currentHotel.Id)
            {
                MessageBox.Show("不能删除当前酒店！");
                return;
            }
            DialogResult dr = MessageBox.Show("确定要删除此酒店及其会员、入住信息和帐号？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
            {
                return;
            }
            try
            {
                new MemberBLL().DeleteHotel(id);
                new HotelIntoBLL().DeleteHotel(id);
                AccountBLL accountBLL = new AccountBLL();
                // Accounts are removed one at a time, using each row's id column from this hotel's
                // account list.
                foreach (DataRow row in accountBLL.GetList(id).Tables[0].Rows)
                {
                    accountBLL.Delete(Convert.ToInt32(row["id"]));
                }
                hotelBLL.Delete(id);    //最后删除酒店：前面失败时酒店还在，可以再删
                MessageBox.Show("删除酒店成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除酒店失败！" + ex.Message);
            }
            // Runs after both success and failure, so the grid shows what was actually removed,
            // including a partial delete.
            bindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnSearch is the AcceptButton, so pressing Enter in the key box searches. The grid lets
        /// the user neither add nor delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labKey = new Label();
            this.txtKey = new TextBox();
            this.btnSearch = new Button();
            this.dvHotel = new DataGridView();
            this.HotelID = new DataGridViewTextBoxColumn();
            this.HotelName = new DataGridViewTextBoxColumn();
            this.HotelType = new DataGridViewTextBoxColumn();
            this.HotelContract = new DataGridViewTextBoxColumn();
            this.HotelPhone = new DataGridViewTextBoxColumn();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.dvHotel)).BeginInit();
            this.SuspendLayout();
            // 
            // labKey
            // 
            this.labKey.AutoSize = true;
            this.labKey.Location = new Point(12, 17);
            this.labKey.Name = "labKey";
            this.labKey.Size = new Size(65, 12);
            this.labKey.Text = "酒店名称：";
            // 
            // txtKey
            // 
            this.txtKey.Location = new Point(83, 14);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(188, 21);
            this.txtKey.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(281, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dvHotel
            // 
            this.dvHotel.AllowUserToAddRows = false;
            this.dvHotel.AllowUserToDeleteRows = false;
            this.dvHotel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvHotel.Columns.AddRange(new DataGridViewColumn[] {
            this.HotelID,
            this.HotelName,
            this.HotelType,
            this.HotelContract,
            this.HotelPhone});
            this.dvHotel.Location = new Point(12, 45);
            this.dvHotel.MultiSelect = false;
            this.dvHotel.Name = "dvHotel";
            this.dvHotel.ReadOnly = true;
            this.dvHotel.RowHeadersVisible = false;
            this.dvHotel.RowTemplate.Height = 23;
            this.dvHotel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dvHotel.Size = new Size(572, 280);
            this.dvHotel.TabIndex = 2;
            // 
            // HotelID
            // 
            this.HotelID.DataPropertyName = "id";
            this.HotelID.HeaderText = "ID";
            this.HotelID.Name = "HotelID";
            this.HotelID.ReadOnly = true;
            this.HotelID.Width = 50;
            // 
            // HotelName
            // 
            this.HotelName.DataPropertyName = "name";
            this.HotelName.HeaderText = "酒店名称";
            this.HotelName.Name = "HotelName";
            this.HotelName.ReadOnly = true;
            this.HotelName.Width = 150;
            // 
            // HotelType
            // 
            this.HotelType.DataPropertyName = "type";
            this.HotelType.HeaderText = "酒店类型";
            this.HotelType.Name = "HotelType";
            this.HotelType.ReadOnly = true;
            this.HotelType.Width = 100;
            // 
            // HotelContract
            // 
            this.HotelContract.DataPropertyName = "contract";
            this.HotelContract.HeaderText = "联系人";
            this.HotelContract.Name = "HotelContract";
            this.HotelContract.ReadOnly = true;
            this.HotelContract.Width = 100;
            // 
            // HotelPhone
            // 
            this.HotelPhone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.HotelPhone.DataPropertyName = "tel";
            this.HotelPhone.HeaderText = "联系电话";
            this.HotelPhone.Name = "HotelPhone";
            this.HotelPhone.ReadOnly = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(428, 335);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 25);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(509, 335);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // frmHotelList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(596, 372);
            this.Controls.Add(this.labKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dvHotel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotelList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelList";
            ((ISupportInitialize)(this.dvHotel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
