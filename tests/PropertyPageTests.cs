/*
 * Checks the property page shown for a user: its list of linked PSOs as precedence and name, the
 * label naming the effective PSO, and the Link, Unlink and Edit buttons. Page shows the window
 * without a modal loop, so checks act on it directly, and only buttons that open dialogs go
 * through Ui.Answer. The page is already open when Answer takes its snapshot of open forms, so
 * only the dialogs opened from it get answers.
 */
using System.Windows.Forms;
using DirectoryConsole;
using Xunit;

namespace SimplyPSO.Tests
{
    /// <summary>
    /// The property page of a user: the linked PSOs, the effective one, Link, Unlink and Edit.
    /// </summary>
    public class PropertyPageTests
    {
        /// <summary>
        /// This is the label text shown when no PSO is linked, for example after the last one is
        /// unlinked.
        /// </summary>
        private const string NoEffectivePso = "- Effective PSO is not available or the current object is not a user...";

        public PropertyPageTests()
        {
            Ad.Ready();
        }

        [Fact]
        public void PageShowsTheLinkedPsoAsEffectiveAndUnlinkRemovesIt()
        {
            var name = Ad.Unique("Shown");
            var dn = Ad.CreatePso(name, 50, Ad.Bob);

            try
            {
                Page(Ad.Bob, page =>
                {
                    Assert.Equal(new[] { "50|" + name }, Ui.Rows(page, "_listViewPso"));
                    // The effective PSO is shown after a leading dash and space.
                    Assert.Equal("- " + name, Ui.Get<Label>(page, "_labelEffectivePso").Text);

                    Ui.Select(page, "_listViewPso", name);
                    Ui.Click(page, "_buttonRemove");

                    Assert.Empty(Ui.Rows(page, "_listViewPso"));
                    Assert.Equal(NoEffectivePso, Ui.Get<Label>(page, "_labelEffectivePso").Text);
                });

                // Unlink changes the directory, not only the page: the PSO's own link list is now
                // empty.
                Assert.Equal(string.Empty, Ad.Read(dn, "msDS-PSOAppliesTo"));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        [Fact]
        public void LinkAddsTheChosenPsoAndTheEffectivePsoFollowsPrecedence()
        {
            var names = new[] { Ad.Unique("Weaker"), Ad.Unique("Stronger") };
            // Bob starts linked only to the precedence 30 PSO; the unlinked precedence 10 PSO is
            // the one to add.
            var dns = new[] { Ad.CreatePso(names[0], 30, Ad.Bob), Ad.CreatePso(names[1], 10) };

            try
            {
                Page(Ad.Bob, page =>
                {
                    Assert.Equal("- " + names[0], Ui.Get<Label>(page, "_labelEffectivePso").Text);

                    var seen = Ui.Answer(
                        () => Ui.Click(page, "_buttonAdd"),
                        f =>
                        {
                            Ui.Select(f, "listViewResults", names[1]);
                            Ui.Click(f, "buttonOk");
                        });

                    // Linking from the page opens only the searcher, with no success message box,
                    // unlike the context menu jobs.
                    Assert.Equal(new[] { "AdSearcher" }, seen);
                    Assert.Equal(new[] { "10|" + names[1], "30|" + names[0] }, Ui.Rows(page, "_listViewPso"));
                    // The list is sorted by precedence, and the lower value, 10, becomes the
                    // effective PSO.
                    Assert.Equal("- " + names[1], Ui.Get<Label>(page, "_labelEffectivePso").Text);
                });
            }
            finally
            {
                Ad.Delete(dns);
            }
        }

        [Fact]
        public void EditRenamesThePsoAndThePageShowsTheNewNameAndPrecedence()
        {
            var name = Ad.Unique("Old");
            var newName = Ad.Unique("Renamed");
            var dn = Ad.CreatePso(name, 40, Ad.Bob);
            // Renaming changes the PSO's distinguished name, so the new one is built here for
            // reading and cleanup.
            var newDn = "CN=" + newName + "," + Ad.Container;

            try
            {
                Page(Ad.Bob, page =>
                {
                    Ui.Select(page, "_listViewPso", name);

                    var seen = Ui.Answer(
                        () => Ui.Click(page, "_buttonEdit"),
                        f =>
                        {
                            Ui.Get<TextBox>(f, "textBoxName").Text = newName;
                            Ui.Get<TextBox>(f, "textBoxPrecedence").Text = "41";
                            Ui.Click(f, "buttonOk");
                        },
                        Ui.Close);

                    Assert.Equal(new[] { "EditPso", "PSO Saved Successfully!" }, seen);
                    Assert.Equal(new[] { "41|" + newName }, Ui.Rows(page, "_listViewPso"));
                    Assert.Equal("- " + newName, Ui.Get<Label>(page, "_labelEffectivePso").Text);
                });

                Assert.Null(Ad.Read(dn, "name"));
                Assert.Equal("41", Ad.Read(newDn, "msDS-PasswordSettingsPrecedence"));
            }
            finally
            {
                // Both names are deleted, since which one exists depends on how far the test got.
                Ad.Delete(dn, newDn);
            }
        }

        [Fact]
        public void DirectoryErrorIsReportedAndTheDialogStaysOpen()
        {
            var name = Ad.Unique("Vanished");
            var dn = Ad.CreatePso(name, 45, Ad.Bob);

            try
            {
                Page(Ad.Bob, page =>
                {
                    Ui.Select(page, "_listViewPso", name);

                    var seen = Ui.Answer(
                        () => Ui.Click(page, "_buttonEdit"),
                        f =>
                        {
                            // The PSO is deleted while its edit dialog is open, so saving fails in
                            // the directory.
                            Ad.Delete(dn);
                            Ui.Click(f, "buttonOk");
                        },
                        Ui.Close,
                        f => Ui.Click(f, "buttonCancel"));

                    // The error box text is matched exactly. EditPso shows again because the
                    // dialog stays open after the error.
                    Assert.Equal(new[]
                    {
                        "EditPso",
                        "An application error has occured. \n\r Please see the 'Application' event log for more information.\n\r\n\r Type 'Ctrl+C' to copy the contents of this message.\n\r",
                        "EditPso"
                    }, seen);
                });
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        /// <summary>
        /// Shows the object's properties window, as the console does, for the duration of the check.
        /// </summary>
        private static void Page(string dn, System.Action<Form> check)
        {
            var window = Program.Pages(dn);
            window.Show();

            try
            {
                check(window);
            }
            finally
            {
                // The window is closed even when a check fails, so it does not stay among the open
                // forms.
                window.Close();
            }
        }
    }
}
