/*
 * Provides the dialog for adding a hotel. The constructor builds the controls, then fills the
 * hotel-type list. The type list is bound to the hotel-type records by their "name" column, so a
 * hotel stores its type as text. On save, the name is checked as required and unique before a new
 * HotelModel is added, and the dialog closes only after a successful add.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiriRel.BLL;
using MiriRel.Model;

namespace MiriRel.Client
{
    /// <summary>
    /// 增加酒店
    /// </summary>
    public class frmHotelAdd : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labName;
        private Label labType;
        private Label labContract;
        private Label labTel;
        private TextBox txtName;
        private ComboBox cbType;
        private Button btnType;
        private TextBox txtContract;
        private TextBox txtTel;
        private Button btnSave;

        HotelModel currentHotel;
        AccountModel currentAccount;
        HotelBLL hotelBLL;
        HotelTypeBLL hotelTypeBLL;

        public frmHotelAdd(HotelModel hm, AccountModel am)
        {
            // The controls must exist before loadInfo runs, because loading the hotel types binds
            // to cbType.
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        /// <summary>
        /// Sets the title, then loads the hotel types into cbType.
        /// </summary>
        private void loadInfo()
        {
            this.Text = "增加酒店 - " + Config.SoftName + Config.SoftVersion;
            loadHotelType();
        }

        /// <summary>
        /// 载入酒店类型（字典设置关闭时也会调用）
        /// </summary>
        public void loadHotelType()
        {
            // The BLL object is created once and reused when the types are reloaded.
            if (hotelTypeBLL == null)
            {
                hotelTypeBLL = new HotelTypeBLL();
            }
            try
            {
                cbType.DataSource = hotelTypeBLL.GetAllList().Tables[0];
                cbType.DisplayMember = "name";
                // Both members are "name", so SelectedValue and Text both give the type name, not
                // a record key.
                cbType.ValueMember = "name";
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取酒店类型失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 打开字典设置增加酒店类型
        /// </summary>
        private void btnType_Click(object sender, EventArgs e)
        {
            // The dialog is modal with this form as owner, so the add form waits until the type
            // settings are closed.
            frmDictionary form = new frmDictionary(currentHotel, currentAccount, "hoteltype");
            form.ShowDialog(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trimming means a name made only of spaces counts as empty and is rejected.
            string name = txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("酒店名称不能为空！");
                return;
            }
            if (hotelBLL == null)
            {
                hotelBLL = new HotelBLL();
            }
            try
            {
                // Only the hotel name is checked for duplicates; type, contact and phone may
                // repeat.
                if (hotelBLL.Exists(name))
                {
                    MessageBox.Show("此酒店名称已存在！");
                    return;
                }
                HotelModel model = new HotelModel();
                model.Name = name;
                // With a DropDownList style, Text is the selected type name, or empty when there
                // is no type to choose.
                model.Type = cbType.Text;
                model.Contract = txtContract.Text.Trim();
                model.Tel = txtTel.Text.Trim();
                hotelBLL.Add(model);
                MessageBox.Show("添加酒店成功！");
                // The dialog closes only when the add succeeds; on an exception it stays open so
                // the user can retry.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加酒店失败！" + ex.Message);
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
            this.gbMain = new GroupBox();
            this.labName = new Label();
            this.labType = new Label();
            this.labContract = new Label();
            this.labTel = new Label();
            this.txtName = new TextBox();
            this.cbType = new ComboBox();
            this.btnType = new Button();
            this.txtContract = new TextBox();
            this.txtTel = new TextBox();
            this.btnSave = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.labName);
            this.gbMain.Controls.Add(this.txtName);
            this.gbMain.Controls.Add(this.labType);
            this.gbMain.Controls.Add(this.cbType);
            this.gbMain.Controls.Add(this.btnType);
            this.gbMain.Controls.Add(this.labContract);
            this.gbMain.Controls.Add(this.txtContract);
            this.gbMain.Controls.Add(this.labTel);
            this.gbMain.Controls.Add(this.txtTel);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(380, 160);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "酒店信息";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(23, 30);
            this.labName.Name = "labName";
            this.labName.Size = new Size(65, 12);
            this.labName.Text = "酒店名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(94, 27);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(188, 21);
            this.txtName.TabIndex = 1;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new Point(23, 62);
            this.labType.Name = "labType";
            this.labType.Size = new Size(65, 12);
            this.labType.Text = "酒店类型：";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(94, 59);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(188, 20);
            this.cbType.TabIndex = 2;
            // 
            // btnType
            // 
            this.btnType.Location = new Point(290, 57);
            this.btnType.Name = "btnType";
            this.btnType.Size = new Size(75, 25);
            this.btnType.TabIndex = 3;
            this.btnType.Text = "类型设置";
            this.btnType.UseVisualStyleBackColor = true;
            this.btnType.Click += new EventHandler(this.btnType_Click);
            // 
            // labContract
            // 
            this.labContract.AutoSize = true;
            this.labContract.Location = new Point(35, 94);
            this.labContract.Name = "labContract";
            this.labContract.Size = new Size(53, 12);
            this.labContract.Text = "联系人：";
            // 
            // txtContract
            // 
            this.txtContract.Location = new Point(94, 91);
            this.txtContract.MaxLength = 20;
            this.txtContract.Name = "txtContract";
            this.txtContract.Size = new Size(188, 21);
            this.txtContract.TabIndex = 4;
            // 
            // labTel
            // 
            this.labTel.AutoSize = true;
            this.labTel.Location = new Point(23, 126);
            this.labTel.Name = "labTel";
            this.labTel.Size = new Size(65, 12);
            this.labTel.Text = "联系电话：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new Point(94, 123);
            this.txtTel.MaxLength = 20;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(188, 21);
            this.txtTel.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(316, 181);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "增加酒店";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmHotelAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(403, 217);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotelAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelAdd";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
