using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmbdc : Form
    {
        public string id = "";
    }
}
