using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmSysConfig : Form
    {
        public frmSysConfig(HotelModel hm)
        {
        }
    }
}
