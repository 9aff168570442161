/*
 * Tests that the buddy list's add and remove commands are enabled only when their input is
 * present. Add needs non-empty typed text and appends one buddy with that login, while remove
 * needs a selected buddy and takes out just that one.
 */
using SytaRio.Updater;
using Xunit;

public class BuddyListViewModelTests
{
    [Fact]
    public void AddBuddyCommandAddsTheTypedLoginOnceThereIsText()
    {
        var buddies = new BuddyListViewModel();
        Assert.False(buddies.AddBuddyCommand.CanExecute(null));
        // An empty string still leaves add disabled, the same as before any text is typed.
        buddies.AddBuddyText = "";
        Assert.False(buddies.AddBuddyCommand.CanExecute(null));

        buddies.AddBuddyText = "sickboy";
        Assert.True(buddies.AddBuddyCommand.CanExecute(null));
        buddies.AddBuddyCommand.Execute(null);

        Assert.Equal("sickboy", Assert.Single(buddies.Buddies).Login);
    }

    [Fact]
    public void RemBuddyCommandRemovesTheSelectedBuddy()
    {
        var buddies = new BuddyListViewModel();
        var kept = new BuddyViewModel { Login = "kept" };
        var gone = new BuddyViewModel { Login = "gone" };
        buddies.Buddies.Add(kept);
        buddies.Buddies.Add(gone);
        Assert.False(buddies.RemBuddyCommand.CanExecute(null));

        buddies.SelectedBuddy = gone;
        Assert.True(buddies.RemBuddyCommand.CanExecute(null));
        buddies.RemBuddyCommand.Execute(null);

        // The unselected buddy stays, so removal acts on the selected instance alone.
        Assert.Equal(new[] { kept }, buddies.Buddies);
        // Clearing the selection disables remove again, so CanExecute follows the current
        // selection.
        buddies.SelectedBuddy = null;
        Assert.False(buddies.RemBuddyCommand.CanExecute(null));
    }
}
