using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmHotelIntoAdd : Form
    {
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, string type)
        {
        }
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, RoomControl rc, string type)
        {
        }
        public frmHotelIntoAdd(HotelModel hm, AccountModel am, RoomControl rc, MemberModel mm, string type, bool isOrder)
        {
        }
        public void bindMember()
        {
        }
    }
}
