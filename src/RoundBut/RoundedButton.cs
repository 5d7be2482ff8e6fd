namespace RoundBut
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AppManager.Helpers;

    /// <summary>
    /// The left menu's button: a Button whose Region follows Main.RoundedRect, so its corners are
    /// rounded whatever its size.
    /// </summary>
    public class RoundedButton : Button
    {
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Region = new Region(Main.RoundedRect(ClientRectangle, 10));
        }
    }
}
