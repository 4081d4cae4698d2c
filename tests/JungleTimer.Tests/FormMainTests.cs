/*
 * Presses real keys through xdotool and reads the timer labels, which show "ready" when idle and
 * m:ss while counting. KP_1 is the X name of the keypad 1 key, the default Baron binding.
 */
using System.Windows.Forms;
using Xunit;

namespace JungleTimer.Tests
{
    public class FormMainTests : WindowTest
    {
        [Fact]
        public void BoundKeyStartsItsTimerCountingDown()
        {
            using (FormMain form = Open(new FormMain()))
            {
                Xdo(form, "key", "KP_1");
                Assert.Equal("Baron: 7:00", Find(form, "LBL_SR_Baron").Text);
                Assert.Equal("Dragon: ready", Find(form, "LBL_SR_Dragon").Text);

                // After about two seconds the label shows 6:58 or 6:59, depending on when the
                // first tick falls.
                Pump(2000);
                Assert.Contains(Find(form, "LBL_SR_Baron").Text, new string[] { "Baron: 6:59", "Baron: 6:58" });
            }
        }

        [Fact]
        public void KeyBoundOnTheOtherMapStartsNothingUntilThatMapIsChosen()
        {
            // Written before the form is built, so the form starts with F6 bound to TT_Red.
            new InitFile("./config/keybinds.ini").Write("Monster", "TT_Red", "F6");
            using (FormMain form = Open(new FormMain()))
            {
                // While the first map is selected, this F6 press must start nothing.
                Xdo(form, "key", "F6");
                ((ComboBox)Find(form, "CMB_Map")).SelectedIndex = 1;
                Assert.False(Find(form, "LBL_SR_Baron").Visible);
                // Red is still ready after switching, so the earlier press was dropped, not held
                // back.
                Assert.Equal("Red: ready", Find(form, "LBL_TT_Red").Text);

                Xdo(form, "key", "F6");
                Assert.Equal("Red: 4:00", Find(form, "LBL_TT_Red").Text);
            }
        }

        [Fact]
        public void KeySavedInTheFileReplacesTheDefaultAtOnce()
        {
            using (FormMain form = Open(new FormMain()))
            {
                // Written while the form is open; the next key press already uses it.
                new InitFile("./config/keybinds.ini").Write("Monster", "SR_Baron", "F5");
                Xdo(form, "key", "KP_1");
                Assert.Equal("Baron: ready", Find(form, "LBL_SR_Baron").Text);

                Xdo(form, "key", "F5");
                Assert.Equal("Baron: 7:00", Find(form, "LBL_SR_Baron").Text);
            }
        }

        [Fact]
        public void KeybindsButtonOpensTheDialogWhoseKeysStartNoTimer()
        {
            using (FormMain form = Open(new FormMain()))
            {
                Form dialog = null;
                // This is the Windows Forms timer, whose tick runs on the UI thread. The dialog
                // must be handled before the click's Xdo returns, because the assertion that
                // follows expects it set.
                Timer inDialog = new Timer();
                inDialog.Interval = 500;
                inDialog.Tick += delegate
                {
                    // Stop comes first because Xdo pumps messages, which could raise this tick
                    // again.
                    inDialog.Stop();
                    dialog = Application.OpenForms["FormKeybinds"];
                    Xdo(dialog, "key", "KP_1");
                    Xdo(Find(dialog, "BTN_Cancel"), "click", "1");
                };
                inDialog.Start();

                Xdo(Find(form, "BTN_Keybinds"), "click", "1");
                Assert.IsType<FormKeybinds>(dialog);
                // The KP_1 pressed in the dialog did not start the Baron timer.
                Assert.Equal("Baron: ready", Find(form, "LBL_SR_Baron").Text);
            }
        }
    }
}
