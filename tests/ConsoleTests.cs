/*
 * Checks that Program.Register turns the extensions on and off, and which selections get the
 * three-item context menu. Program.Menu is called with a null item to list what is offered, and
 * Program.Pages to get the property window.
 */
using DirectoryConsole;
using Xunit;

namespace SimplyPSO.Tests
{
    /// <summary>
    /// Registration, and when the context menu is offered.
    /// </summary>
    public class ConsoleTests
    {
        private static readonly string[] Items = { "Link to a New PSO...", "Link to an Existing PSO...", "Manage all PSOs..." };

        [Fact]
        public void UnregisteredExtensionsAreNotOfferedAndRegisteredOnesAre()
        {
            // The test unregisters first and registers last. The other test classes still register
            // in their constructors through Ad.Ready.
            Program.Register(false);
            Assert.Empty(Program.Menu(null, Ad.Alice));
            Assert.Null(Program.Pages(Ad.Alice));

            Program.Register(true);
            Assert.Equal(Items, Program.Menu(null, Ad.Alice));
            Assert.NotNull(Program.Pages(Ad.Alice));
        }

        [Fact]
        public void MenuIsShownForUsersGlobalGroupsAndMultiSelectionsOnly()
        {
            Program.Register(true);

            Assert.Equal(Items, Program.Menu(null, Ad.Alice));
            Assert.Equal(Items, Program.Menu(null, Ad.Staff));
            Assert.Equal(Items, Program.Menu(null, Ad.Alice, Ad.Bob));
            // A mixed selection gets the menu even when each object alone would not, as the next
            // two checks show.
            Assert.Equal(Items, Program.Menu(null, Ad.Sales, Ad.LocalStaff));

            Assert.Empty(Program.Menu(null, Ad.LocalStaff));
            Assert.Empty(Program.Menu(null, Ad.Sales));
            Assert.Empty(Program.Menu(null, "CN=Users," + Ad.Base));
            Assert.Empty(Program.Menu(null, "CN=Builtin," + Ad.Base));
            Assert.Empty(Program.Menu(null, Ad.Base));
            Assert.Empty(Program.Menu(null, Ad.Container));
        }
    }
}
