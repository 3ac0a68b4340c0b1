namespace MiriRel.Client
{
  partial class frmDictionary
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.btnHotelTypeDelete = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btnHotelEditSave = new System.Windows.Forms.Button();
      this.txtHotelTypeEdit = new System.Windows.Forms.TextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnHotelTypeAdd = new System.Windows.Forms.Button();
      this.txtHotelTypeAdd = new System.Windows.Forms.TextBox();
      this.listHotelType = new System.Windows.Forms.ListBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.btnRoomDelete = new System.Windows.Forms.Button();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.btnRoomEdit = new System.Windows.Forms.Button();
      this.txtRoomEdit = new System.Windows.Forms.TextBox();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.btnRoomAdd = new System.Windows.Forms.Button();
      this.txtRoomAdd = new System.Windows.Forms.TextBox();
      this.listRoomType = new System.Windows.Forms.ListBox();
      this.btnClose = new System.Windows.Forms.Button();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Location = new System.Drawing.Point(9, 9);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(433, 248);
      this.tabControl1.TabIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBox3);
      this.tabPage1.Controls.Add(this.groupBox2);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Controls.Add(this.listHotelType);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.tabPage1.Size = new System.Drawing.Size(425, 222);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "酒店类型";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.btnHotelTypeDelete);
      this.groupBox3.Location = new System.Drawing.Point(205, 145);
      this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox3.Size = new System.Drawing.Size(218, 65);
      this.groupBox3.TabIndex = 3;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "删除";
      // 
      // btnHotelTypeDelete
      // 
      this.btnHotelTypeDelete.Location = new System.Drawing.Point(71, 26);
      this.btnHotelTypeDelete.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnHotelTypeDelete.Name = "btnHotelTypeDelete";
      this.btnHotelTypeDelete.Size = new System.Drawing.Size(68, 25);
      this.btnHotelTypeDelete.TabIndex = 1;
      this.btnHotelTypeDelete.Text = "删除选中";
      this.btnHotelTypeDelete.UseVisualStyleBackColor = true;
      this.btnHotelTypeDelete.Click += new System.EventHandler(this.btnHotelTypeDelete_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.btnHotelEditSave);
      this.groupBox2.Controls.Add(this.txtHotelTypeEdit);
      this.groupBox2.Location = new System.Drawing.Point(205, 81);
      this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox2.Size = new System.Drawing.Size(218, 60);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "编辑";
      // 
      // btnHotelEditSave
      // 
      this.btnHotelEditSave.Location = new System.Drawing.Point(146, 19);
      this.btnHotelEditSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnHotelEditSave.Name = "btnHotelEditSave";
      this.btnHotelEditSave.Size = new System.Drawing.Size(50, 25);
      this.btnHotelEditSave.TabIndex = 1;
      this.btnHotelEditSave.Text = "保存";
      this.btnHotelEditSave.UseVisualStyleBackColor = true;
      this.btnHotelEditSave.Click += new System.EventHandler(this.btnHotelEditSave_Click);
      // 
      // txtHotelTypeEdit
      // 
      this.txtHotelTypeEdit.Location = new System.Drawing.Point(12, 21);
      this.txtHotelTypeEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtHotelTypeEdit.Name = "txtHotelTypeEdit";
      this.txtHotelTypeEdit.Size = new System.Drawing.Size(123, 21);
      this.txtHotelTypeEdit.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnHotelTypeAdd);
      this.groupBox1.Controls.Add(this.txtHotelTypeAdd);
      this.groupBox1.Location = new System.Drawing.Point(205, 15);
      this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox1.Size = new System.Drawing.Size(218, 53);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "增加";
      // 
      // btnHotelTypeAdd
      // 
      this.btnHotelTypeAdd.Location = new System.Drawing.Point(146, 16);
      this.btnHotelTypeAdd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnHotelTypeAdd.Name = "btnHotelTypeAdd";
      this.btnHotelTypeAdd.Size = new System.Drawing.Size(50, 25);
      this.btnHotelTypeAdd.TabIndex = 1;
      this.btnHotelTypeAdd.Text = "增加";
      this.btnHotelTypeAdd.UseVisualStyleBackColor = true;
      this.btnHotelTypeAdd.Click += new System.EventHandler(this.btnHotelTypeAdd_Click);
      // 
      // txtHotelTypeAdd
      // 
      this.txtHotelTypeAdd.Location = new System.Drawing.Point(12, 18);
      this.txtHotelTypeAdd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtHotelTypeAdd.Name = "txtHotelTypeAdd";
      this.txtHotelTypeAdd.Size = new System.Drawing.Size(123, 21);
      this.txtHotelTypeAdd.TabIndex = 0;
      // 
      // listHotelType
      // 
      this.listHotelType.FormattingEnabled = true;
      this.listHotelType.ItemHeight = 12;
      this.listHotelType.Location = new System.Drawing.Point(13, 15);
      this.listHotelType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.listHotelType.Name = "listHotelType";
      this.listHotelType.Size = new System.Drawing.Size(189, 196);
      this.listHotelType.TabIndex = 0;
      this.listHotelType.Click += new System.EventHandler(this.listHotelType_Click);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.groupBox4);
      this.tabPage2.Controls.Add(this.groupBox5);
      this.tabPage2.Controls.Add(this.groupBox6);
      this.tabPage2.Controls.Add(this.listRoomType);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.tabPage2.Size = new System.Drawing.Size(425, 222);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "房间类型";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.btnRoomDelete);
      this.groupBox4.Location = new System.Drawing.Point(201, 145);
      this.groupBox4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox4.Size = new System.Drawing.Size(218, 65);
      this.groupBox4.TabIndex = 7;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "删除";
      // 
      // btnRoomDelete
      // 
      this.btnRoomDelete.Location = new System.Drawing.Point(71, 27);
      this.btnRoomDelete.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnRoomDelete.Name = "btnRoomDelete";
      this.btnRoomDelete.Size = new System.Drawing.Size(68, 25);
      this.btnRoomDelete.TabIndex = 1;
      this.btnRoomDelete.Text = "删除选中";
      this.btnRoomDelete.UseVisualStyleBackColor = true;
      this.btnRoomDelete.Click += new System.EventHandler(this.btnRoomDelete_Click);
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.btnRoomEdit);
      this.groupBox5.Controls.Add(this.txtRoomEdit);
      this.groupBox5.Location = new System.Drawing.Point(201, 81);
      this.groupBox5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox5.Size = new System.Drawing.Size(218, 60);
      this.groupBox5.TabIndex = 6;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "编辑";
      // 
      // btnRoomEdit
      // 
      this.btnRoomEdit.Location = new System.Drawing.Point(146, 20);
      this.btnRoomEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnRoomEdit.Name = "btnRoomEdit";
      this.btnRoomEdit.Size = new System.Drawing.Size(50, 25);
      this.btnRoomEdit.TabIndex = 1;
      this.btnRoomEdit.Text = "保存";
      this.btnRoomEdit.UseVisualStyleBackColor = true;
      this.btnRoomEdit.Click += new System.EventHandler(this.btnRoomEdit_Click);
      // 
      // txtRoomEdit
      // 
      this.txtRoomEdit.Location = new System.Drawing.Point(12, 21);
      this.txtRoomEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtRoomEdit.Name = "txtRoomEdit";
      this.txtRoomEdit.Size = new System.Drawing.Size(123, 21);
      this.txtRoomEdit.TabIndex = 0;
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.btnRoomAdd);
      this.groupBox6.Controls.Add(this.txtRoomAdd);
      this.groupBox6.Location = new System.Drawing.Point(201, 16);
      this.groupBox6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox6.Size = new System.Drawing.Size(218, 53);
      this.groupBox6.TabIndex = 5;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "增加";
      // 
      // btnRoomAdd
      // 
      this.btnRoomAdd.Location = new System.Drawing.Point(146, 17);
      this.btnRoomAdd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnRoomAdd.Name = "btnRoomAdd";
      this.btnRoomAdd.Size = new System.Drawing.Size(50, 25);
      this.btnRoomAdd.TabIndex = 1;
      this.btnRoomAdd.Text = "增加";
      this.btnRoomAdd.UseVisualStyleBackColor = true;
      this.btnRoomAdd.Click += new System.EventHandler(this.btnRoomAdd_Click);
      // 
      // txtRoomAdd
      // 
      this.txtRoomAdd.Location = new System.Drawing.Point(12, 18);
      this.txtRoomAdd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtRoomAdd.Name = "txtRoomAdd";
      this.txtRoomAdd.Size = new System.Drawing.Size(123, 21);
      this.txtRoomAdd.TabIndex = 0;
      // 
      // listRoomType
      // 
      this.listRoomType.FormattingEnabled = true;
      this.listRoomType.ItemHeight = 12;
      this.listRoomType.Location = new System.Drawing.Point(10, 16);
      this.listRoomType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.listRoomType.Name = "listRoomType";
      this.listRoomType.Size = new System.Drawing.Size(189, 196);
      this.listRoomType.TabIndex = 4;
      this.listRoomType.Click += new System.EventHandler(this.listRoomType_Click);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(385, 261);
      this.btnClose.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(54, 25);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "关闭";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // frmDictionary
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(449, 294);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.tabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDictionary";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frmDictionary";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDictionary_FormClosing);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.ListBox listHotelType;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnHotelTypeAdd;
    private System.Windows.Forms.TextBox txtHotelTypeAdd;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button btnHotelEditSave;
    private System.Windows.Forms.TextBox txtHotelTypeEdit;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button btnHotelTypeDelete;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Button btnRoomDelete;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Button btnRoomEdit;
    private System.Windows.Forms.TextBox txtRoomEdit;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Button btnRoomAdd;
    private System.Windows.Forms.TextBox txtRoomAdd;
    private System.Windows.Forms.ListBox listRoomType;
  }
}
