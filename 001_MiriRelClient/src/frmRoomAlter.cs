using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmRoomAlter : Form
    {
        public frmRoomAlter(HotelModel hm, AccountModel am)
        {
        }
    }
}
