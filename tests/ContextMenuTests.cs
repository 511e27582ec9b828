/*
 * Drives the context menu's two linking jobs through Ui.Answer, which fills in each dialog as it
 * opens and records the dialogs and message boxes in order. The tests then read the directory back
 * through Ad to check what was written, or that nothing was. Each test makes names with Ad.Unique
 * and deletes what it made in a finally block. Ad.Delete skips objects that do not exist, so the
 * cleanup also works when creation never happened.
 */
using System.Linq;
using System.Windows.Forms;
using DirectoryConsole;
using Xunit;

namespace SimplyPSO.Tests
{
    /// <summary>
    /// The context menu's "Link to a New PSO..." and "Link to an Existing PSO..." jobs.
    /// </summary>
    public class ContextMenuTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with the extensions
        /// registered and the library pointed at the test server.
        /// </summary>
        public ContextMenuTests()
        {
            Ad.Ready();
        }

        [Fact]
        public void NewPsoIsCreatedWithTheValuesTypedAndLinkedToEverySelectedObject()
        {
            var name = Ad.Unique("New");
            var dn = "CN=" + name + "," + Ad.Container;

            try
            {
                // The second answer closes the success message box; any later dialog, having no
                // answer left, would be closed too.
                var seen = Ui.Answer(
                    () => Program.Menu("Link to a New PSO...", Ad.Alice, Ad.Bob),
                    f =>
                    {
                        Fill(f, name, "41", 15, 20);
                        Ui.Get<CheckBox>(f, "checkBoxReversible").Checked = true;
                        Ui.Get<NumericUpDown>(f, "numericUpDownHistory").Value = 5;
                        Ui.Get<CheckBox>(f, "checkBoxComplex").Checked = false;
                        Ui.Get<NumericUpDown>(f, "numericUpDownMinLength").Value = 9;
                        Ui.Get<NumericUpDown>(f, "numericUpDownMinAge").Value = 2;
                        Ui.Get<NumericUpDown>(f, "numericUpDownMaxAge").Value = 30;
                        Ui.Get<NumericUpDown>(f, "numericUpDownThreshold").Value = 4;
                        Ui.Click(f, "buttonOk");
                    },
                    Ui.Close);

                Assert.Equal(new[] { "NewPso", "PSO Created Successfully!" }, seen);
                Assert.Equal("41", Ad.Read(dn, "msDS-PasswordSettingsPrecedence"));
                Assert.Equal("TRUE", Ad.Read(dn, "msDS-PasswordReversibleEncryptionEnabled"));
                Assert.Equal("5", Ad.Read(dn, "msDS-PasswordHistoryLength"));
                Assert.Equal("FALSE", Ad.Read(dn, "msDS-PasswordComplexityEnabled"));
                Assert.Equal("9", Ad.Read(dn, "msDS-MinimumPasswordLength"));
                // Ages and times are stored as negative counts of 100-nanosecond ticks. 2 days is
                // 2 × 864000000000 = 1728000000000 and 30 days gives 25920000000000. The 15 and 20
                // minutes typed by Fill give 9000000000 and 12000000000.
                Assert.Equal("-1728000000000", Ad.Read(dn, "msDS-MinimumPasswordAge"));
                Assert.Equal("-25920000000000", Ad.Read(dn, "msDS-MaximumPasswordAge"));
                Assert.Equal("4", Ad.Read(dn, "msDS-LockoutThreshold"));
                Assert.Equal("-9000000000", Ad.Read(dn, "msDS-LockoutObservationWindow"));
                Assert.Equal("-12000000000", Ad.Read(dn, "msDS-LockoutDuration"));
                // msDS-PSOApplied is read on the user, so this checks the link from the user's
                // side. Contains allows for other PSOs already linked to the same user.
                Assert.Contains(dn, Ad.Read(Ad.Alice, "msDS-PSOApplied"));
                Assert.Contains(dn, Ad.Read(Ad.Bob, "msDS-PSOApplied"));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        [Fact]
        public void NewPsoRefusesAnEmptyNameAndAWindowLongerThanTheDurationAndCancelCreatesNothing()
        {
            var name = Ad.Unique("Refused");

            var seen = Ui.Answer(
                () => Program.Menu("Link to a New PSO...", Ad.Alice),
                f =>
                {
                    Fill(f, " ", "5", 10, 10);
                    Ui.Click(f, "buttonOk");
                },
                Ui.Close,
                f =>
                {
                    Fill(f, name, "5", 31, 30);
                    Ui.Click(f, "buttonOk");
                },
                Ui.Close,
                f => Ui.Click(f, "buttonCancel"));

            // NewPso appears again after each refusal. The message box was the last dialog
            // answered, so once it closes the form under it counts as a new top.
            Assert.Equal(new[]
            {
                "NewPso", "Not all required fields on this form were filled correctly!", "NewPso",
                "The 'Account lockout observation window' value cannot be larger than the 'Account lockout duration' value.",
                "NewPso"
            }, seen);
            // Read returns null when the object does not exist, so this shows that neither refused
            // attempt nor the cancel created the PSO.
            Assert.Null(Ad.Read("CN=" + name + "," + Ad.Container, "name"));
        }

        [Fact]
        public void ChosenExistingPsoIsLinkedToEverySelectedObject()
        {
            var name = Ad.Unique("Existing");
            var dn = Ad.CreatePso(name, 60);

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu("Link to an Existing PSO...", Ad.Alice, Ad.Staff),
                    f =>
                    {
                        // A search row holds the name and then the object's path from the domain
                        // down, ending with a slash.
                        Assert.Contains(name + "|System/Password Settings Container/" + name + "/", Ui.Rows(f, "listViewResults"));
                        Ui.Select(f, "listViewResults", name);
                        Ui.Click(f, "buttonOk");
                    },
                    Ui.Close);

                Assert.Equal(new[] { "AdSearcher", "PSO Assigned Successfully!" }, seen);
                // The values are sorted so the check does not depend on the order in which the
                // directory returns them.
                Assert.Equal(new[] { Ad.Alice, Ad.Staff }, Ad.Read(dn, "msDS-PSOAppliesTo").Split('|').OrderBy(v => v));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        [Fact]
        public void CancelledSearchLinksNothingAndSaysNothing()
        {
            var dn = Ad.CreatePso(Ad.Unique("Cancelled"), 61);

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu("Link to an Existing PSO...", Ad.Alice),
                    f =>
                    {
                        Ui.Select(f, "listViewResults", Ad.Read(dn, "name"));
                        Ui.Click(f, "buttonCancel");
                    });

                Assert.Equal(new[] { "AdSearcher" }, seen);
                // Read joins an empty value list into an empty string, which is how a PSO linked
                // to nothing shows.
                Assert.Equal(string.Empty, Ad.Read(dn, "msDS-PSOAppliesTo"));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        /// <summary>
        /// Types the name and precedence, and the lockout window and duration in minutes.
        /// </summary>
        internal static void Fill(Form form, string name, string precedence, int window, int duration)
        {
            Ui.Get<TextBox>(form, "textBoxName").Text = name;
            Ui.Get<TextBox>(form, "textBoxPrecedence").Text = precedence;
            Ui.Get<NumericUpDown>(form, "numericUpDownWindow").Value = window;
            Ui.Get<NumericUpDown>(form, "numericUpDownDuration").Value = duration;
        }
    }
}
