using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmRoomEdit : Form
    {
        public frmRoomEdit(RoomModel rm, HotelModel hm, AccountModel am)
        {
        }
        public void loadRoomType()
        {
        }
    }
}
