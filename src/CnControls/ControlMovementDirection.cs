/*
 * Flags enum in which Both (3) is the bitwise union of Horizontal (1) and Vertical (2).
 */
namespace CnControls
{
    [System.Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }
}
