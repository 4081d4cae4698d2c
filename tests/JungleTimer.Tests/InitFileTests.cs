/*
 * Exercises InitFile on a file that is absent at the start.
 */
using System.IO;
using Xunit;

namespace JungleTimer.Tests
{
    public class InitFileTests : WindowTest
    {
        [Fact]
        public void KeyReplacedInItsOwnSectionAndMissingOnesReadEmpty()
        {
            InitFile init = new InitFile("./config/keybinds.ini");
            // A missing file reads as an empty string.
            Assert.Equal("", init.Read("Monster", "SR_Baron"));

            init.Write("Monster", "SR_Baron", "NumPad1");
            init.Write("Other", "SR_Baron", "F1");
            init.Write("Monster", "SR_Dragon", "NumPad2");
            init.Write("Monster", "SR_Baron", "F5");

            // A new key goes after its section's last line, before [Other]. A replaced key keeps
            // its place.
            Assert.Equal(new string[] { "[Monster]", "SR_Baron=F5", "SR_Dragon=NumPad2", "[Other]", "SR_Baron=F1" }, File.ReadAllLines("./config/keybinds.ini"));
            Assert.Equal("F1", init.Read("Other", "SR_Baron"));
            Assert.Equal("", init.Read("Monster", "TT_Red"));
            Assert.Equal("", init.Read("None", "SR_Baron"));
        }
    }
}
