using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmzb : Form
    {
        public string id = "";
    }
}
