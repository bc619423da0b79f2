using System;
using System.Windows.Forms;

namespace calnotra
{
    public class PhotoImportForm : Form
    {
        
    }
}
