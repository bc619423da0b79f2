using System;
using System.Windows.Forms;

namespace calnotra
{
    public class frmxgxsmm : Form
    {
        public FlexCell.Grid grid1;
    }
}
