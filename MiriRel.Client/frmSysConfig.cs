/*
 * Dialog for editing one hotel's points rules: points earned per unit of money spent, and points
 * needed to redeem one stay. The constructor runs loadInfo, which reads the hotel's rule through
 * SysConfigBLL. If no rule comes back, it uses a fresh model tied to the hotel's Id, then shows
 * both values as text. On save, the two boxes are parsed as decimals and written into that same
 * model. The model is added when its id is 0 and updated otherwise.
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
    /// 积分规则设置
    /// </summary>
    public class frmSysConfig : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Label labMoneyToPoint;
        private Label labPointToService;
        private Label label1;
        private Label label2;
        private TextBox txtMoneyToPoint;
        private TextBox txtPointToService;
        private Button btnSave;

        private HotelModel currentHotel;
        private SysConfigBLL sysConfigBLL;
        /// <summary>
        /// A single model is shared by load and save, and save relies on its id to choose between
        /// Add and Update.
        /// </summary>
        private SysConfigModel currentConfig;

        public frmSysConfig(HotelModel hm)
        {
            InitializeComponent();
            currentHotel = hm;
            loadInfo();
        }

        /// <summary>
        /// 载入本酒店的积分规则，没有时使用默认值
        /// </summary>
        private void loadInfo()
        {
            this.Text = "积分规则设置 - " + Config.SoftName + Config.SoftVersion;
            if (sysConfigBLL == null)
            {
                sysConfigBLL = new SysConfigBLL();
            }
            try
            {
                currentConfig = sysConfigBLL.GetModel(currentHotel.Id);
            }
            catch (Exception ex)
            {
                btnSave.Enabled = false;    //未读到已有规则时不保存，免得再添加一条
                MessageBox.Show("读取积分规则失败！" + ex.Message);
            }
            // Reached both when no rule is stored and after a read failure, so the boxes always
            // get values to show.
            if (currentConfig == null)
            {
                currentConfig = new SysConfigModel();
                currentConfig.hid = currentHotel.Id;
            }
            txtMoneyToPoint.Text = currentConfig.moneytopoint.ToString();
            txtPointToService.Text = currentConfig.pointtoservice.ToString();
        }

        /// <summary>
        /// 保存积分规则
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal moneyToPoint = 0;
            decimal pointToService = 0;
            // If either field fails to parse, save stops before the model is touched, so a
            // half-edited rule is never written; for example, "1.5" parses to 1.5 while "abc"
            // stops here.
            if (!decimal.TryParse(txtMoneyToPoint.Text.Trim(), out moneyToPoint))
            {
                MessageBox.Show("消费积分比例不是一个有效的数字！");
                return;
            }
            if (!decimal.TryParse(txtPointToService.Text.Trim(), out pointToService))
            {
                MessageBox.Show("兑换住房所需积分不是一个有效的数字！");
                return;
            }
            currentConfig.moneytopoint = moneyToPoint;
            currentConfig.pointtoservice = pointToService;
            try
            {
                // sysConfigBLL is non-null here because loadInfo, run from the constructor, always
                // creates it.
                if (currentConfig.id == 0)
                {
                    sysConfigBLL.Add(currentConfig);
                }
                else
                {
                    sysConfigBLL.Update(currentConfig);
                }
                MessageBox.Show("积分规则保存成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("积分规则保存失败！" + ex.Message);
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
            this.labMoneyToPoint = new Label();
            this.labPointToService = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtMoneyToPoint = new TextBox();
            this.txtPointToService = new TextBox();
            this.btnSave = new Button();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.labMoneyToPoint);
            this.gbMain.Controls.Add(this.txtMoneyToPoint);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Controls.Add(this.labPointToService);
            this.gbMain.Controls.Add(this.txtPointToService);
            this.gbMain.Controls.Add(this.label2);
            this.gbMain.Location = new Point(11, 11);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(380, 110);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "积分规则";
            // 
            // labMoneyToPoint
            // 
            this.labMoneyToPoint.AutoSize = true;
            this.labMoneyToPoint.Location = new Point(20, 33);
            this.labMoneyToPoint.Name = "labMoneyToPoint";
            this.labMoneyToPoint.Size = new Size(149, 12);
            this.labMoneyToPoint.TabIndex = 0;
            this.labMoneyToPoint.Text = "每消费1元获得积分：";
            // 
            // txtMoneyToPoint
            // 
            this.txtMoneyToPoint.Location = new Point(180, 30);
            this.txtMoneyToPoint.MaxLength = 10;
            this.txtMoneyToPoint.Name = "txtMoneyToPoint";
            this.txtMoneyToPoint.Size = new Size(100, 21);
            this.txtMoneyToPoint.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(290, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "积分";
            // 
            // labPointToService
            // 
            this.labPointToService.AutoSize = true;
            this.labPointToService.Location = new Point(20, 70);
            this.labPointToService.Name = "labPointToService";
            this.labPointToService.Size = new Size(149, 12);
            this.labPointToService.TabIndex = 3;
            this.labPointToService.Text = "兑换一次住房所需积分：";
            // 
            // txtPointToService
            // 
            this.txtPointToService.Location = new Point(180, 67);
            this.txtPointToService.MaxLength = 10;
            this.txtPointToService.Name = "txtPointToService";
            this.txtPointToService.Size = new Size(100, 21);
            this.txtPointToService.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(290, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "积分";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(316, 130);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmSysConfig
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 165);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSysConfig";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
