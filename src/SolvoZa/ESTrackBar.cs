/*
 * Declares a TrackBar subclass that adds no members, and an item-state enum whose four values
 * reuse the numbers of the visual-styles TrackBarThumbState, with Active taken from Pressed.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SolvoZa
{
    public enum TrackBarItemState
    {
        Normal = (int)TrackBarThumbState.Normal,
        Hot = (int)TrackBarThumbState.Hot,
        Active = (int)TrackBarThumbState.Pressed,
        Disabled = (int)TrackBarThumbState.Disabled
    }

    /// <summary>
    /// The track bar of CustomTrackBar.
    /// </summary>
    public class ESTrackBar : TrackBar
    {
    }
}
