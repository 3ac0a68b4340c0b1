/*
 * Provides the dialog that switches the main window to another hotel. On load it fills a drop-down
 * with the hotel list, bound by "id", and preselects the current hotel. On confirm it loads the
 * chosen hotel by id and hands it to the owner form. The owner then shows that hotel's rooms and
 * information.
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
    /// 切换酒店
    /// </summary>
    public class frmHotelChange : Form
    {
        private IContainer components = null;
        private Label labHotel;
        private ComboBox cbHotel;
        private Button btnChange;

        HotelModel currentHotel;
        AccountModel currentAccount;
        HotelBLL hotelBLL;

        public frmHotelChange(HotelModel hm, AccountModel am)
        {
            InitializeComponent();
            currentHotel = hm;
            currentAccount = am;
            loadInfo();
        }

        private void loadInfo()
        {
            this.Text = "切换酒店 - " + Config.SoftName + Config.SoftVersion;
            if (hotelBLL == null)
            {
                // hotelBLL is created here, before the try, so btnChange_Click can rely on it even
                // if the list failed to load.
                hotelBLL = new HotelBLL();
            }
            try
            {
                // Both filters are empty strings, and the result is the list offered for
                // switching.
                cbHotel.DataSource = hotelBLL.GetListLike("", "").Tables[0];
                cbHotel.DisplayMember = "name";
                cbHotel.ValueMember = "id";
                // Because ValueMember is "id", setting SelectedValue to the current hotel's Id
                // preselects that hotel.
                cbHotel.SelectedValue = currentHotel.Id;
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取酒店信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 主窗口切换到选中的酒店并显示它的房间
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (cbHotel.SelectedValue == null)
            {
                MessageBox.Show("请选择要切换的酒店！");
                return;
            }
            // SelectedValue holds the bound "id" column, so it is converted to int to fetch the
            // full HotelModel.
            HotelModel hotel = hotelBLL.GetModel(Convert.ToInt32(cbHotel.SelectedValue));
            // The dialog must be shown with a frmMain as its owner, since the new hotel is pushed
            // into that form.
            frmMain main = this.Owner as frmMain;
            main.CurrentHotel = hotel;
            // roomNum is cleared before the owner redraws its rooms and then its info with the new
            // hotel.
            main.roomNum = "";
            main.showRoom();
            main.showInfo();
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
            this.labHotel = new Label();
            this.cbHotel = new ComboBox();
            this.btnChange = new Button();
            this.SuspendLayout();
            // 
            // labHotel
            // 
            this.labHotel.AutoSize = true;
            this.labHotel.Location = new Point(23, 27);
            this.labHotel.Name = "labHotel";
            this.labHotel.Size = new Size(47, 12);
            this.labHotel.Text = "酒 店：";
            // 
            // cbHotel
            // 
            this.cbHotel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHotel.Location = new Point(76, 24);
            this.cbHotel.Name = "cbHotel";
            this.cbHotel.Size = new Size(200, 20);
            this.cbHotel.TabIndex = 0;
            // 
            // btnChange
            // 
            this.btnChange.Location = new Point(201, 60);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(75, 25);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = "切换";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // frmHotelChange
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 100);
            this.Controls.Add(this.labHotel);
            this.Controls.Add(this.cbHotel);
            this.Controls.Add(this.btnChange);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotelChange";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmHotelChange";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
