/*
 * Checks the keybinds dialog against ./config/keybinds.ini, which starts absent in each test
 * because WindowTest moves the working folder to a new temporary one. The first test only
 * constructs forms and reads box texts. The other tests show the form and press real keys and
 * clicks through xdotool.
 */
using Xunit;

namespace JungleTimer.Tests
{
    public class FormKeybindsTests : WindowTest
    {
        /// <summary>
        /// The relative path resolves in the per-test folder, to the same file the form reads and
        /// writes.
        /// </summary>
        private InitFile init = new InitFile("./config/keybinds.ini");

        [Fact]
        public void OpenShowsTheFileOrElseTheDefaults()
        {
            // --- no file: the defaults, written to it
            using (FormKeybinds form = new FormKeybinds())
            {
                Assert.Equal("NumPad1", Find(form, "SR_Baron").Text);
                Assert.Equal("NumPad3", Find(form, "TT_Ward").Text);
            }
            // This key's box was never checked, yet the file holds its default, so constructing
            // the form alone writes the defaults.
            Assert.Equal("NumPad7", init.Read("Monster", "SR_Their_Red"));

            // --- the file's values
            init.Write("Monster", "SR_Ward", "F9");
            using (FormKeybinds form = new FormKeybinds())
                Assert.Equal("F9", Find(form, "SR_Ward").Text);

            // --- an empty value: its default, the other keys kept
            init.Write("Monster", "SR_Ward", "");
            init.Write("Monster", "TT_Red", "F8");
            using (FormKeybinds form = new FormKeybinds())
            {
                // An empty value gives the default, not an empty box.
                Assert.Equal("NumPad3", Find(form, "SR_Ward").Text);
                Assert.Equal("F8", Find(form, "TT_Red").Text);
            }
            // Writing defaults back leaves a value already in the file unchanged.
            Assert.Equal("F8", init.Read("Monster", "TT_Red"));
        }

        [Fact]
        public void FocusedBoxTakesTheKeyPressedWithItsModifiers()
        {
            using (FormKeybinds form = Open(new FormKeybinds()))
            {
                // The click focuses the box, since Xdo first moves the pointer to its center.
                Xdo(Find(form, "SR_Dragon"), "click", "1");
                Xdo(form, "key", "ctrl+shift+a");
                // Expected text is the ToString of the combined Keys flags A, Shift and Control.
                Assert.Equal("A, Shift, Control", Find(form, "SR_Dragon").Text);

                // --- no box focused: nothing changes
                Find(form, "BTN_Save").Focus();
                Xdo(form, "key", "F7");
                Assert.Equal("A, Shift, Control", Find(form, "SR_Dragon").Text);
                // F7 changed neither box.
                Assert.Equal("NumPad1", Find(form, "SR_Baron").Text);
            }
        }

        [Fact]
        public void SaveWritesEveryBoxAndCancelNothing()
        {
            // Cancel runs first, so the F4 saved in the second round cannot leak into the Cancel
            // check.
            foreach (string button in new string[] { "BTN_Cancel", "BTN_Save" })
            {
                using (FormKeybinds form = Open(new FormKeybinds()))
                {
                    Xdo(Find(form, "TT_Ward"), "click", "1");
                    Xdo(form, "key", "F4");
                    Xdo(Find(form, button), "click", "1");
                    Assert.False(form.Visible);
                }
                Assert.Equal(button == "BTN_Save" ? "F4" : "NumPad3", init.Read("Monster", "TT_Ward"));
            }
            // A box left untouched keeps its value through Save.
            Assert.Equal("NumPad1", init.Read("Monster", "SR_Baron"));
        }
    }
}
