/*
 * Runs a dialog for listing, adding, renaming and deleting hotel types and room types through
 * HotelTypeBLL and RoomTypeBLL, each set shown in a list box bound to a DataTable. Both
 * constructors load both lists, then setStatus hides the hotel-type tab for accounts whose Type is
 * not "系统管理员" and picks the starting tab from the optional type argument. Each add or edit handler
 * trims its text box, rejects an empty or already existing name, calls the BLL and reloads the
 * list. Clicking a list item copies its name into the edit box, while edits and deletes take the
 * row id from the list's SelectedValue. On closing, an owner of type frmRoomAdd, frmRoomEdit or
 * frmHotelAdd is asked to reload its own type list.
 */
namespace MiriRel.Client
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Windows.Forms;

  using MiriRel.BLL;
  using MiriRel.Model;

  public partial class frmDictionary : Form
  {
    /// <summary>
    /// Hotel whose Id filters the room-type list and duplicate checks, and is written as Hid into
    /// every new hotel or room type.
    /// </summary>
    private HotelModel currentHotel = null;
    private AccountModel currentAccount = null;
    /// <summary>
    /// Created on the first loadHotelType call, which both constructors make before any handler can
    /// fire.
    /// </summary>
    private HotelTypeBLL hotelTypeBLL = null;
    private RoomTypeBLL roomTypeBLL = null;
    /// <summary>
    /// "hoteltype" or "roomtype" chooses the starting tab in setStatus; any other value, including
    /// the default empty string, leaves the tab control's own selection.
    /// </summary>
    private string type = "";

    /// <summary>
    /// Controls must exist before the loaders bind them, and currentAccount must be set before
    /// setStatus reads its Type.
    /// </summary>
    public frmDictionary(HotelModel hotel, AccountModel account)
    {
      InitializeComponent();
      this.currentHotel = hotel;
      this.currentAccount = account;
      this.loadInfo();
      this.loadHotelType();
      this.loadRoomType();
      this.setStatus();
    }

    /// <summary>
    /// Same sequence as the other constructor, but _type is stored before setStatus reads it.
    /// </summary>
    public frmDictionary(HotelModel hotel, AccountModel account,string _type)
    {
      InitializeComponent();
      this.type = _type;
      this.currentHotel = hotel;
      this.currentAccount = account;
      this.loadInfo();
      this.loadHotelType();
      this.loadRoomType();
      this.setStatus();
    }

    private void loadInfo()
    {
      this.Text = "字典设置 - " + Config.SoftName + Config.SoftVersion;
    }

    private void setStatus()
    {
      // Any account type other than this literal removes the hotel-type page, leaving only room
      // types editable.
      if (this.currentAccount.Type != "系统管理员")
      {
        this.tabControl1.TabPages.Remove(this.tabPage1);
      }
      if (this.type == "hoteltype")
      {
        if (this.tabPage1 != null)
        {
          this.tabControl1.SelectedTab = this.tabPage1;
        }
      }
      else if (this.type == "roomtype")
      {
        if (this.tabPage2 != null)
        {
          this.tabControl1.SelectedTab = this.tabPage2;
        }
      }
    }

    /// <summary>
    /// 加载酒店类型信息
    /// </summary>
    private void loadHotelType()
    {
      DataTable data = null;
      try
      {
        if (this.hotelTypeBLL == null)
        {
          this.hotelTypeBLL = new HotelTypeBLL();
        }
        // Only the first table of the returned DataSet is bound.
        data = this.hotelTypeBLL.GetAllList().Tables[0];
      }
      catch (Exception ex)
      {
        MessageBox.Show("读取酒店类型数据失败！" + ex.Message);
      }
      // If loading failed, data is still null here, so the list is bound to nothing and appears
      // empty after the error message.
      this.listHotelType.DataSource = data;
      this.listHotelType.DisplayMember = "name";
      this.listHotelType.ValueMember = "id";
    }

    /// <summary>
    /// 修改酒店类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnHotelEditSave_Click(object sender, EventArgs e)
    {
      // The edit box is normally filled by listHotelType_Click, so an empty box is treated as
      // "nothing selected".
      string newName = this.txtHotelTypeEdit.Text.Trim();
      if (newName == "")
      {
        MessageBox.Show("请选中要修改的酒店类型信息！");
        return;
      }

      try
      {
        // Hotel types are checked by name alone, while room types are checked within the current
        // hotel.
        if (this.hotelTypeBLL.Exists(newName))
        {
          MessageBox.Show("此酒店类型信息已存在！");
          return;
        }

        // The row renamed is the one selected in the list, whatever was typed, since the id comes
        // from SelectedValue rather than from the text.
        HotelTypeModel modelNew = this.hotelTypeBLL.GetModel(Convert.ToInt32(this.listHotelType.SelectedValue.ToString()));
        modelNew.Name = newName;
        this.hotelTypeBLL.Update(modelNew);

        MessageBox.Show("修改酒店类型信息成功！");
        this.loadHotelType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("修改酒店类型信息失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// 删除酒店类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnHotelTypeDelete_Click(object sender, EventArgs e)
    {
      // With an empty list there is no SelectedValue to convert, so the handler stops before
      // asking.
      if (this.listHotelType.Items.Count < 1)
      {
        return;
      }

      DialogResult result = MessageBox.Show("确定要删除此酒店类型？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      // Only an explicit No cancels; the dialog offers just Yes and No.
      if (result == DialogResult.No)
      {
        return;
      }

      int id = Convert.ToInt32(this.listHotelType.SelectedValue.ToString());

      try
      {
        this.hotelTypeBLL.Delete(id);

        MessageBox.Show("删除酒店类型操作成功！");
        this.loadHotelType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("删除酒店类型操作失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// 增加酒店类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnHotelTypeAdd_Click(object sender, EventArgs e)
    {
      string hotelTypeName = this.txtHotelTypeAdd.Text.Trim();
      if (hotelTypeName == "")
      {
        MessageBox.Show("类型名称不能为空！");
        return;
      }

      try
      {
        if (this.hotelTypeBLL.Exists(hotelTypeName))
        {
          MessageBox.Show("此类型已存在！ ");
          return;
        }

        HotelTypeModel model = new HotelTypeModel();
        // Hid comes from the current hotel, although loadHotelType lists hotel types without
        // filtering by hotel.
        model.Hid = this.currentHotel.Id;
        model.Name = hotelTypeName;
        this.hotelTypeBLL.Add(model);

        MessageBox.Show("添加酒店类型成功！");
        this.loadHotelType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("读取酒店类型信息失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// On a bound ListBox, Text is the DisplayMember ("name") of the selected row, which becomes
    /// the starting value for a rename.
    /// </summary>
    private void listHotelType_Click(object sender, EventArgs e)
    {
      this.txtHotelTypeEdit.Text = this.listHotelType.Text;
    }

    #region 房间类型

    /// <summary>
    /// 加载房间类型
    /// </summary>
    private void loadRoomType()
    {
      DataTable data = null;
      try
      {
        if (this.roomTypeBLL == null)
        {
          this.roomTypeBLL = new RoomTypeBLL();
        }
        // Unlike hotel types, room types are fetched only for the current hotel.
        data = this.roomTypeBLL.GetAllList(this.currentHotel.Id).Tables[0];
      }
      catch (Exception ex)
      {
        MessageBox.Show("读取房间类型数据失败！" + ex.Message);
      }
      this.listRoomType.DataSource = data;
      this.listRoomType.DisplayMember = "name";
      this.listRoomType.ValueMember = "id";
    }

    /// <summary>
    ///  增加房间类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRoomAdd_Click(object sender, EventArgs e)
    {
      string roomTypeName = this.txtRoomAdd.Text.Trim();
      if (roomTypeName == "")
      {
        MessageBox.Show("类型名称不能为空！");
        return;
      }

      try
      {
        // Duplicate names are checked within the current hotel only, so two hotels may share a
        // room type name.
        if (this.roomTypeBLL.Exists(this.currentHotel.Id, roomTypeName))
        {
          MessageBox.Show("此类型已存在！ ");
          return;
        }

        RoomTypeModel model = new RoomTypeModel();
        model.Hid = this.currentHotel.Id;
        model.Name = roomTypeName;
        this.roomTypeBLL.Add(model);

        MessageBox.Show("添加房间类型成功！");
        this.loadRoomType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("读取房间类型信息失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// 修改房间类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRoomEdit_Click(object sender, EventArgs e)
    {
      string newName = this.txtRoomEdit.Text.Trim();
      if (newName == "")
      {
        MessageBox.Show("请选中要修改的房间类型信息！");
        return;
      }

      try
      {
        if (this.roomTypeBLL.Exists(this.currentHotel.Id, newName))
        {
          MessageBox.Show("此房间类型信息已存在！");
          return;
        }

        // As with hotel types, the selected list row decides which record is renamed.
        RoomTypeModel modelNew = this.roomTypeBLL.GetModel(Convert.ToInt32(this.listRoomType.SelectedValue.ToString()));
        modelNew.Name = newName;
        this.roomTypeBLL.Update(modelNew);

        MessageBox.Show("修改房间类型信息成功！");
        this.loadRoomType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("修改房间类型信息失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// 删除房间类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRoomDelete_Click(object sender, EventArgs e)
    {
      // Guards the SelectedValue conversion below when the hotel has no room types.
      if (this.listRoomType.Items.Count < 1)
      {
        return;
      }

      DialogResult result = MessageBox.Show("确定要删除此房间类型？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      if (result == DialogResult.No)
      {
        return;
      }

      // Read only after confirmation; the id is converted through its string form.
      int id = Convert.ToInt32(this.listRoomType.SelectedValue.ToString());

      try
      {
        this.roomTypeBLL.Delete(id);

        MessageBox.Show("删除房间类型操作成功！");
        this.loadRoomType();
      }
      catch (Exception ex)
      {
        MessageBox.Show("删除房间类型操作失败！" + ex.Message);
        return;
      }
    }

    /// <summary>
    /// Copies the selected room type name into the edit box for renaming.
    /// </summary>
    private void listRoomType_Click(object sender, EventArgs e)
    {
      this.txtRoomEdit.Text = this.listRoomType.Text;
    }

    #endregion 

    #region 按钮事件

    /// <summary>
    /// 关闭窗体
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    #endregion 

    /// <summary>
    /// 窗体关闭时刷新Owner窗体上的类型数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmDictionary_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Runs on every close, whether or not anything changed, so an owning form always reloads its
      // type list from the database.
      if (this.Owner != null)
      {
        if (this.Owner is frmRoomAdd)
        {
          frmRoomAdd form = this.Owner as frmRoomAdd;
          form.loadRoomType();
        }
        else if (this.Owner is frmRoomEdit)
        {
          frmRoomEdit form = this.Owner as frmRoomEdit;
          form.loadRoomType();
        }
        else if (this.Owner is frmHotelAdd)
        {
          frmHotelAdd form = this.Owner as frmHotelAdd;
          form.loadHotelType();
        }
      }
    }
  }
}
