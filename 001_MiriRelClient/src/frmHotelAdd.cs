using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmHotelAdd : Form
    {
        public frmHotelAdd(HotelModel hm, AccountModel am)
        {
        }
        public void loadHotelType()
        {
        }
    }
}
