/*
 * Provides the dialog that edits one hotel, chosen by the id passed to the constructor. loadInfo
 * binds the type list, loads the hotel into the field hotel, and copies its values into the
 * controls. Save writes the controls back into that same model and updates it through HotelBLL.
 * When the edited hotel is the current hotel, its values are also copied into the HotelModel given
 * to the constructor, and the owning frmMain refreshes its info.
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
    /// 修改酒店信息
    /// </summary>
    public class frmHotelEdit : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labName;
        private Label labType;
        private Label labContract;
        private Label labTel;
        private TextBox txtName;
        private ComboBox cbType;
        private TextBox txtContract;
        private TextBox txtTel;
        private Button btnSave;

        HotelModel currentHotel;
        AccountModel currentAccount;
        HotelBLL hotelBLL;
        HotelTypeBLL hotelTypeBLL;
        /// <summary>
        /// The hotel loaded in loadInfo; it stays null if loading failed, and save then refuses to
        /// run.
        /// </summary>
        HotelModel hotel;
        int hotelId;

        public frmHotelEdit(HotelModel hm, AccountModel am, int hotelId)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            this.hotelId = hotelId;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "修改酒店信息 - " + Config.SoftName + Config.SoftVersion;
            if (hotelTypeBLL == null)
            {
                hotelTypeBLL = new HotelTypeBLL();
            }
            if (hotelBLL == null)
            {
                hotelBLL = new HotelBLL();
            }
            try
            {
                // The type list is bound before SelectedValue is set, because selecting by value
                // needs the data source in place.
                cbType.DataSource = hotelTypeBLL.GetAllList().Tables[0];
                cbType.DisplayMember = "name";
                cbType.ValueMember = "name";
                hotel = hotelBLL.GetModel(hotelId);
                txtName.Text = hotel.Name;
                cbType.SelectedValue = hotel.Type;
                txtContract.Text = hotel.Contract;
                txtTel.Text = hotel.Tel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取酒店信息失败！" + ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("酒店名称不能为空！");
                return;
            }
            // A failed load leaves hotel null, so saving would have no record to update.
            if (hotel == null)
            {
                MessageBox.Show("读取酒店信息失败！");
                return;
            }
            // Type, contact and phone are copied into the model before the name check; a failed
            // check leaves them changed in memory only, and the next click reads them from the
            // controls again.
            hotel.Type = cbType.Text;
            hotel.Contract = txtContract.Text.Trim();
            hotel.Tel = txtTel.Text.Trim();
            try
            {
                // Exists is checked only when the name changed, so keeping the current name does
                // not match the hotel's own record.
                if (name != hotel.Name && hotelBLL.Exists(name))
                {
                    MessageBox.Show("此酒店名称已存在！");
                    return;
                }
                // The name is assigned only after the check passes, so hotel.Name still holds the
                // old name while comparing.
                hotel.Name = name;
                hotelBLL.Update(hotel);
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改酒店信息失败！" + ex.Message);
                // On failure the dialog stays open and skips the refresh and the success message.
                return;
            }
            //修改的是当前酒店时，刷新主窗口的酒店名称和状态栏
            if (hotel.Id == currentHotel.Id)
            {
                currentHotel.Name = hotel.Name;
                currentHotel.Type = hotel.Type;
                currentHotel.Contract = hotel.Contract;
                currentHotel.Tel = hotel.Tel;
                // The edit dialog may be owned by frmHotelList, itself owned by frmMain; the walk
                // goes up one level to reach the main form.
                Form owner = this.Owner;
                if (owner is frmHotelList)
                {
                    owner = owner.Owner;
                }
                // If no frmMain is found, currentHotel is still updated but nothing is refreshed.
                if (owner is frmMain)
                {
                    (owner as frmMain).showInfo();
                }
            }
            MessageBox.Show("修改酒店信息成功！");
            this.Close();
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
            this.gbMain.Controls.Add(this.labContract);
            this.gbMain.Controls.Add(this.txtContract);
            this.gbMain.Controls.Add(this.labTel);
            this.gbMain.Controls.Add(this.txtTel);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(300, 160);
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
            this.txtContract.TabIndex = 3;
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
            this.txtTel.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(236, 181);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmHotelEdit
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(323, 217);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotelEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelEdit";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
