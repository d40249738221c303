namespace MDAccess
{
    /// <summary>
    /// Bubble plot type details: which plot group goes on the vertical axis, which on the
    /// horizontal axis and which sets the bubble sizes (the first, second and third places of the
    /// plot-group selection, as Bubble reads them). Works as frmDetailsScatter with one more role.
    /// </summary>
    public class frmDetailsBubble : frmDetailsScatter
    {
        public frmDetailsBubble(frmMain fMainI)
            : base(fMainI, new string[] { "Vertical Axis (Scale 1):", "Horizontal Axis (Scale 2):", "Bubble Size:" }, "Bubble Plot Type Details")
        {
        }
    }
}
