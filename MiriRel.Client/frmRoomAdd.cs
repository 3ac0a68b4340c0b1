/*
 * Collects a new room's number, type, three prices and description for the current hotel, checks
 * them, and stores the room through RoomBLL with a starting status of 空房. The type list comes from
 * RoomTypeBLL for this hotel and can be maintained in the dictionary form opened from here. After
 * a successful add, a frmMain owner receives the stored room and refreshes its display before this
 * form closes.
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
    /// 添加房间
    /// </summary>
    public class frmRoomAdd : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labNum;
        private Label labType;
        private Label labPrice;
        private Label labMemberPrice;
        private Label labStagePrice;
        private Label labDescription;
        private TextBox txtNum;
        private ComboBox cbType;
        private Button btnRoomType;
        private TextBox txtPrice;
        private TextBox txtMemberPrice;
        private TextBox txtStagePrice;
        private TextBox txtDescription;
        private Button btnSave;

        private HotelModel currentHotel;
        private AccountModel currentAccount;
        private RoomBLL roomBLL;
        private RoomTypeBLL roomTypeBLL;

        public frmRoomAdd(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "添加房间 - " + Config.SoftName + Config.SoftVersion;
            loadRoomType();
        }

        /// <summary>
        /// 加载房间类型
        /// </summary>
        public void loadRoomType()
        {
            // Rebinding the DataSource replaces the list, so the current text is saved first and
            // written back afterwards, keeping a typed or chosen type; an empty text is not
            // written back.
            string type = cbType.Text;
            DataTable data = null;
            try
            {
                if (roomTypeBLL == null)
                {
                    roomTypeBLL = new RoomTypeBLL();
                }
                data = roomTypeBLL.GetAllList(currentHotel.Id).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取房间类型数据失败！" + ex.Message);
            }
            // If the read failed, data is still null and the combo box is bound to nothing,
            // leaving only the restored text.
            cbType.DataSource = data;
            cbType.DisplayMember = "name";
            cbType.ValueMember = "id";
            if (type != "")
            {
                cbType.Text = type;
            }
        }

        /// <summary>
        /// 打开字典设置维护房间类型
        /// </summary>
        private void btnRoomType_Click(object sender, EventArgs e)
        {
            // The dictionary form opens modally with this form as owner; this handler does not
            // reload the type list afterwards.
            frmDictionary form = new frmDictionary(currentHotel, currentAccount, "roomtype");
            form.ShowDialog(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string num = txtNum.Text.Trim();
            decimal price, memberPrice, stagePrice;

            if (num == "")
            {
                MessageBox.Show("房间号不能为空！");
                return;
            }
            // Each price must parse as a decimal under the current culture, e.g. "128.5" parses
            // while "abc" or an empty box fails; the first failing field stops the checks.
            if (!decimal.TryParse(txtPrice.Text.Trim(), out price) || !decimal.TryParse(txtMemberPrice.Text.Trim(), out memberPrice)
                || !decimal.TryParse(txtStagePrice.Text.Trim(), out stagePrice))
            {
                MessageBox.Show("房间价格必须是数字！");
                return;
            }
            if (roomBLL == null)
            {
                roomBLL = new RoomBLL();
            }
            try
            {
                // The duplicate check sits inside the try, so an exception from the data layer
                // gets the same failure message as a failed add.
                if (roomBLL.Exists(currentHotel.Id, num))
                {
                    MessageBox.Show("此房间号已存在！");
                    return;
                }
                RoomModel model = new RoomModel();
                model.hid = currentHotel.Id;
                model.num = num;
                // The type is taken from the combo box text, so a name typed in rather than picked
                // from the list is stored as entered.
                model.type = cbType.Text.Trim();
                model.price = price;
                model.memberprice = memberPrice;
                model.stageprice = stagePrice;
                model.description = txtDescription.Text.Trim();
                model.status = "空房";
                roomBLL.Add(model);
                MessageBox.Show("添加房间成功！");
                // Only runs when this form was shown with a frmMain owner. The room is re-read by
                // hotel id and number, so the main form gets the stored record rather than the
                // local model.
                if (this.Owner is frmMain)
                {
                    (this.Owner as frmMain).AddRoom(roomBLL.GetModel(currentHotel.Id, num));
                    (this.Owner as frmMain).showInfo();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加房间失败！" + ex.Message);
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
            this.labNum = new Label();
            this.labType = new Label();
            this.labPrice = new Label();
            this.labMemberPrice = new Label();
            this.labStagePrice = new Label();
            this.labDescription = new Label();
            this.txtNum = new TextBox();
            this.cbType = new ComboBox();
            this.btnRoomType = new Button();
            this.txtPrice = new TextBox();
            this.txtMemberPrice = new TextBox();
            this.txtStagePrice = new TextBox();
            this.txtDescription = new TextBox();
            this.btnSave = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.labNum);
            this.gbMain.Controls.Add(this.txtNum);
            this.gbMain.Controls.Add(this.labType);
            this.gbMain.Controls.Add(this.cbType);
            this.gbMain.Controls.Add(this.btnRoomType);
            this.gbMain.Controls.Add(this.labPrice);
            this.gbMain.Controls.Add(this.txtPrice);
            this.gbMain.Controls.Add(this.labMemberPrice);
            this.gbMain.Controls.Add(this.txtMemberPrice);
            this.gbMain.Controls.Add(this.labStagePrice);
            this.gbMain.Controls.Add(this.txtStagePrice);
            this.gbMain.Controls.Add(this.labDescription);
            this.gbMain.Controls.Add(this.txtDescription);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(427, 250);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "房间信息";
            // 
            // labNum
            // 
            this.labNum.AutoSize = true;
            this.labNum.Location = new Point(29, 30);
            this.labNum.Name = "labNum";
            this.labNum.Text = "房间号：";
            // 
            // txtNum
            // 
            this.txtNum.Location = new Point(100, 27);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(188, 21);
            this.txtNum.TabIndex = 0;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new Point(17, 60);
            this.labType.Name = "labType";
            this.labType.Text = "房间类型：";
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new Point(100, 57);
            this.cbType.MaxLength = 20;
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(188, 20);
            this.cbType.TabIndex = 1;
            // 
            // btnRoomType
            // 
            this.btnRoomType.Location = new Point(296, 55);
            this.btnRoomType.Name = "btnRoomType";
            this.btnRoomType.Size = new Size(75, 25);
            this.btnRoomType.TabIndex = 2;
            this.btnRoomType.Text = "类型设置";
            this.btnRoomType.UseVisualStyleBackColor = true;
            this.btnRoomType.Click += new EventHandler(this.btnRoomType_Click);
            // 
            // labPrice
            // 
            this.labPrice.AutoSize = true;
            this.labPrice.Location = new Point(41, 90);
            this.labPrice.Name = "labPrice";
            this.labPrice.Text = "房价：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new Point(100, 87);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(188, 21);
            this.txtPrice.TabIndex = 3;
            // 
            // labMemberPrice
            // 
            this.labMemberPrice.AutoSize = true;
            this.labMemberPrice.Location = new Point(29, 120);
            this.labMemberPrice.Name = "labMemberPrice";
            this.labMemberPrice.Text = "会员价：";
            // 
            // txtMemberPrice
            // 
            this.txtMemberPrice.Location = new Point(100, 117);
            this.txtMemberPrice.Name = "txtMemberPrice";
            this.txtMemberPrice.Size = new Size(188, 21);
            this.txtMemberPrice.TabIndex = 4;
            // 
            // labStagePrice
            // 
            this.labStagePrice.AutoSize = true;
            this.labStagePrice.Location = new Point(29, 150);
            this.labStagePrice.Name = "labStagePrice";
            this.labStagePrice.Text = "钟点价：";
            // 
            // txtStagePrice
            // 
            this.txtStagePrice.Location = new Point(100, 147);
            this.txtStagePrice.Name = "txtStagePrice";
            this.txtStagePrice.Size = new Size(188, 21);
            this.txtStagePrice.TabIndex = 5;
            // 
            // labDescription
            // 
            this.labDescription.AutoSize = true;
            this.labDescription.Location = new Point(41, 180);
            this.labDescription.Name = "labDescription";
            this.labDescription.Text = "描述：";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(100, 177);
            this.txtDescription.MaxLength = 255;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(300, 55);
            this.txtDescription.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(363, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "添加房间";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmRoomAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 306);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoomAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmRoomAdd";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
