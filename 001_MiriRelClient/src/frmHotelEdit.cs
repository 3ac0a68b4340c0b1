using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmHotelEdit : Form
    {
        public frmHotelEdit(HotelModel hm, AccountModel am, int hotelId)
        {
        }
    }
}
