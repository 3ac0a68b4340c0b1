using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmCount : Form
    {
        public frmCount(HotelModel hm, AccountModel am)
        {
        }
    }
}
