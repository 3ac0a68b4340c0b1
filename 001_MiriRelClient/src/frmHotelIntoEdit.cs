using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmHotelIntoEdit : Form
    {
        public frmHotelIntoEdit(HotelModel hm, AccountModel am, RoomControl rc)
        {
        }
        public void bindMember()
        {
        }
    }
}
