using System;
using System.Windows.Forms;

namespace JungleTimer.CustomUI
{
    // --- button drawn by its background image, with its own on/off switch
    class button : Button
    {
        // --- while false, a click does nothing
        public bool isEnabled;

        protected override void OnClick(EventArgs e)
        {
            if (isEnabled)
                base.OnClick(e);
        }
    }
}
