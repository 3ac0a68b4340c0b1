using System;
using System.Windows.Forms;
using MiriRel.Model;

namespace MiriRel.Client
{
    // SKELETON: to be replaced by the real form
    public class frmMemberList : Form
    {
        public frmMemberList(HotelModel hm, AccountModel am, string key)
        {
        }
        public void bindData()
        {
        }
    }
}
