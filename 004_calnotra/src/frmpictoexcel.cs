using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmpictoexcel : Form
    {
        public int by = 0;
    }
}
