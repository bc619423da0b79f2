using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmlrbysxx : Form
    {
        public string xjh = "";
    }
}
