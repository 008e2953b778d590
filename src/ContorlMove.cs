namespace WindowsFormsApp1
{
    /// <summary>
    /// The edge that SetContorlMove lets the user drag; All lets any edge be dragged.
    /// </summary>
    public enum ContorlMove
    {
        Left,
        Right,
        Top,
        Down,
        All
    }
}
