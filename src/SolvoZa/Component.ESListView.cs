using System.Windows.Forms;

namespace SolvoZa
{
    public enum ListViewMoveDirection
    {
        Up, Down
    }

    public enum ListViewItemAction
    {
        Move, Copy
    }

}
