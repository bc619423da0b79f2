using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmgsgx : Form
    {
        
    }
}
