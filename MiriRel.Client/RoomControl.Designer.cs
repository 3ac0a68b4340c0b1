namespace MiriRel.Client
{
    partial class RoomControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labNum = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.labType = new System.Windows.Forms.Label();
            this.labStagePrice = new System.Windows.Forms.Label();
            this.labMember = new System.Windows.Forms.Label();
            this.cmsEmpty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.标记为脏房ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员入住ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.普客入住ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.房间预订ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labSource = new System.Windows.Forms.Label();
            this.labForegift = new System.Windows.Forms.Label();
            this.cmsInto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改入住信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.继住ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退房ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.订单入住ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.退订ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDirty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.已打扫干净ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEmpty.SuspendLayout();
            this.cmsInto.SuspendLayout();
            this.cmsOrder.SuspendLayout();
            this.cmsDirty.SuspendLayout();
            this.SuspendLayout();
            // 
            // labNum
            // 
            this.labNum.AutoSize = true;
            this.labNum.BackColor = System.Drawing.Color.Transparent;
            this.labNum.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.labNum.Location = new System.Drawing.Point(52, 6);
            this.labNum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(66, 25);
            this.labNum.TabIndex = 0;
            this.labNum.Text = "房间号";
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.BackColor = System.Drawing.Color.Transparent;
            this.labState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.labState.Location = new System.Drawing.Point(75, 145);
            this.labState.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(42, 22);
            this.labState.TabIndex = 1;
            this.labState.Text = "状态";
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(53, 41);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(29, 12);
            this.labType.TabIndex = 2;
            this.labType.Text = "房型";
            // 
            // labStagePrice
            // 
            this.labStagePrice.AutoSize = true;
            this.labStagePrice.Location = new System.Drawing.Point(53, 62);
            this.labStagePrice.Name = "labStagePrice";
            this.labStagePrice.Size = new System.Drawing.Size(29, 12);
            this.labStagePrice.TabIndex = 4;
            this.labStagePrice.Text = "暂无";
            // 
            // labMember
            // 
            this.labMember.AutoSize = true;
            this.labMember.Location = new System.Drawing.Point(53, 104);
            this.labMember.Name = "labMember";
            this.labMember.Size = new System.Drawing.Size(29, 12);
            this.labMember.TabIndex = 5;
            this.labMember.Text = "暂无";
            // 
            // cmsEmpty
            // 
            this.cmsEmpty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标记为脏房ToolStripMenuItem,
            this.会员入住ToolStripMenuItem,
            this.普客入住ToolStripMenuItem,
            this.房间预订ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.cmsEmpty.Name = "cmsMain";
            this.cmsEmpty.Size = new System.Drawing.Size(166, 142);
            // 
            // 标记为脏房ToolStripMenuItem
            // 
            this.标记为脏房ToolStripMenuItem.Name = "标记为脏房ToolStripMenuItem";
            this.标记为脏房ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.标记为脏房ToolStripMenuItem.Text = "标记为脏房";
            this.标记为脏房ToolStripMenuItem.Click += new System.EventHandler(this.标记为脏房ToolStripMenuItem_Click);
            // 
            // 会员入住ToolStripMenuItem
            // 
            this.会员入住ToolStripMenuItem.Name = "会员入住ToolStripMenuItem";
            this.会员入住ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.会员入住ToolStripMenuItem.Text = "会员/老客户入住";
            this.会员入住ToolStripMenuItem.Click += new System.EventHandler(this.会员入住ToolStripMenuItem_Click);
            // 
            // 普客入住ToolStripMenuItem
            // 
            this.普客入住ToolStripMenuItem.Name = "普客入住ToolStripMenuItem";
            this.普客入住ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.普客入住ToolStripMenuItem.Text = "普客入住";
            this.普客入住ToolStripMenuItem.Click += new System.EventHandler(this.普客入住ToolStripMenuItem_Click);
            // 
            // 房间预订ToolStripMenuItem
            // 
            this.房间预订ToolStripMenuItem.Name = "房间预订ToolStripMenuItem";
            this.房间预订ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.房间预订ToolStripMenuItem.Text = "预订";
            this.房间预订ToolStripMenuItem.Click += new System.EventHandler(this.房间预订ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 6);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // labSource
            // 
            this.labSource.AutoSize = true;
            this.labSource.Location = new System.Drawing.Point(53, 125);
            this.labSource.Name = "labSource";
            this.labSource.Size = new System.Drawing.Size(29, 12);
            this.labSource.TabIndex = 6;
            this.labSource.Text = "来源";
            // 
            // labForegift
            // 
            this.labForegift.AutoSize = true;
            this.labForegift.Location = new System.Drawing.Point(54, 83);
            this.labForegift.Name = "labForegift";
            this.labForegift.Size = new System.Drawing.Size(11, 12);
            this.labForegift.TabIndex = 7;
            this.labForegift.Text = "0";
            // 
            // cmsInto
            // 
            this.cmsInto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改入住信息ToolStripMenuItem,
            this.继住ToolStripMenuItem,
            this.退房ToolStripMenuItem1});
            this.cmsInto.Name = "cmsInto";
            this.cmsInto.Size = new System.Drawing.Size(153, 92);
            // 
            // 修改入住信息ToolStripMenuItem
            // 
            this.修改入住信息ToolStripMenuItem.Name = "修改入住信息ToolStripMenuItem";
            this.修改入住信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改入住信息ToolStripMenuItem.Text = "修改入住信息";
            this.修改入住信息ToolStripMenuItem.Click += new System.EventHandler(this.修改入住信息ToolStripMenuItem_Click);
            // 
            // 继住ToolStripMenuItem
            // 
            this.继住ToolStripMenuItem.Name = "继住ToolStripMenuItem";
            this.继住ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.继住ToolStripMenuItem.Text = "续住";
            this.继住ToolStripMenuItem.Click += new System.EventHandler(this.继住ToolStripMenuItem_Click);
            // 
            // 退房ToolStripMenuItem1
            // 
            this.退房ToolStripMenuItem1.Name = "退房ToolStripMenuItem1";
            this.退房ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.退房ToolStripMenuItem1.Text = "退房";
            this.退房ToolStripMenuItem1.Click += new System.EventHandler(this.退房ToolStripMenuItem_Click);
            // 
            // cmsOrder
            // 
            this.cmsOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.订单入住ToolStripMenuItem1,
            this.退订ToolStripMenuItem1});
            this.cmsOrder.Name = "cmsOrder";
            this.cmsOrder.Size = new System.Drawing.Size(125, 48);
            // 
            // 订单入住ToolStripMenuItem1
            // 
            this.订单入住ToolStripMenuItem1.Name = "订单入住ToolStripMenuItem1";
            this.订单入住ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.订单入住ToolStripMenuItem1.Text = "订单入住";
            this.订单入住ToolStripMenuItem1.Click += new System.EventHandler(this.订单入住ToolStripMenuItem_Click);
            // 
            // 退订ToolStripMenuItem1
            // 
            this.退订ToolStripMenuItem1.Name = "退订ToolStripMenuItem1";
            this.退订ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.退订ToolStripMenuItem1.Text = "退订";
            this.退订ToolStripMenuItem1.Click += new System.EventHandler(this.退订ToolStripMenuItem_Click);
            // 
            // cmsDirty
            // 
            this.cmsDirty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.已打扫干净ToolStripMenuItem1});
            this.cmsDirty.Name = "cmsDirty";
            this.cmsDirty.Size = new System.Drawing.Size(137, 26);
            // 
            // 已打扫干净ToolStripMenuItem1
            // 
            this.已打扫干净ToolStripMenuItem1.Name = "已打扫干净ToolStripMenuItem1";
            this.已打扫干净ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.已打扫干净ToolStripMenuItem1.Text = "已打扫干净";
            this.已打扫干净ToolStripMenuItem1.Click += new System.EventHandler(this.已打扫干净ToolStripMenuItem_Click);
            // 
            // RoomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::MiriRel.Client.Properties.Resources.空房;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStrip = this.cmsEmpty;
            this.Controls.Add(this.labForegift);
            this.Controls.Add(this.labSource);
            this.Controls.Add(this.labMember);
            this.Controls.Add(this.labStagePrice);
            this.Controls.Add(this.labType);
            this.Controls.Add(this.labState);
            this.Controls.Add(this.labNum);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RoomControl";
            this.Size = new System.Drawing.Size(155, 172);
            this.DoubleClick += new System.EventHandler(this.RoomControl_DoubleClick);
            this.cmsEmpty.ResumeLayout(false);
            this.cmsInto.ResumeLayout(false);
            this.cmsOrder.ResumeLayout(false);
            this.cmsDirty.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labNum;
        private System.Windows.Forms.Label labState;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labStagePrice;
        private System.Windows.Forms.Label labMember;
        private System.Windows.Forms.ContextMenuStrip cmsEmpty;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 标记为脏房ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员入住ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 普客入住ToolStripMenuItem;
        private System.Windows.Forms.Label labSource;
        private System.Windows.Forms.Label labForegift;
        private System.Windows.Forms.ToolStripMenuItem 房间预订ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsInto;
        private System.Windows.Forms.ContextMenuStrip cmsOrder;
        private System.Windows.Forms.ContextMenuStrip cmsDirty;
        private System.Windows.Forms.ToolStripMenuItem 已打扫干净ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 订单入住ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退订ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退房ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 修改入住信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 继住ToolStripMenuItem;
    }
}
