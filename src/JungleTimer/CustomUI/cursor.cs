using System.Windows.Forms;

namespace JungleTimer.CustomUI
{
    // --- the program's cursors (the cursor art is missing: the system's default cursor stands in)
    static class cursor
    {
        public static Cursor normalCursor = Cursors.Default;
    }
}
