using System;
using System.Drawing;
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

    /// <summary>
    /// A list view that shows where dragged rows will land: while its own rows are dragged over
    /// it, the insertion mark stands at the row nearest the pointer, after it when the pointer is
    /// in the lower half of that row. The mark is cleared when the drag leaves and once the drop
    /// has been handled, so DragDrop handlers read it before it goes.
    /// </summary>
    public class ESListView : ListView
    {
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!e.Data.GetDataPresent(typeof(SelectedListViewItemCollection)))
            {
                return;
            }
            Point point = PointToClient(new Point(e.X, e.Y));
            int index = InsertionMark.NearestIndex(point);
            if (index > -1)
            {
                Rectangle bounds = GetItemRect(index);
                InsertionMark.AppearsAfterItem = point.Y > bounds.Top + bounds.Height / 2;
            }
            InsertionMark.Index = index;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            InsertionMark.Index = -1;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            InsertionMark.Index = -1;
        }
    }
}
