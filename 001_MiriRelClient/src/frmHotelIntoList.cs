using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmHotelIntoList : Form
    {
        public frmHotelIntoList(HotelModel hm)
        {
        }
    }
}
