using System;
using System.Linq;
using SytaRio.Updater;

// Drives BuddyListViewModel as its view would: types names, runs the add command, selects a buddy and
// runs the remove command, printing the list after each step.
class Program
{
    static void Main(string[] args)
    {
        var buddies = new BuddyListViewModel();
        Show(buddies, "start");
        foreach (string name in args.Length > 0 ? args : new[] { "alpha", "bravo" })
        {
            buddies.AddBuddyText = name;
            buddies.AddBuddyCommand.Execute(null);
            Show(buddies, "added " + name);
        }
        buddies.SelectedBuddy = buddies.Buddies.First();
        Show(buddies, "selected " + buddies.SelectedBuddy.Login);
        buddies.RemBuddyCommand.Execute(null);
        Show(buddies, "removed " + buddies.SelectedBuddy.Login);
    }

    static void Show(BuddyListViewModel buddies, string step)
    {
        Console.WriteLine(step + ": [" + string.Join(", ", buddies.Buddies.Select(b => b.Login)) + "]"
            + " can add: " + buddies.AddBuddyCommand.CanExecute(null) + ", can remove: " + buddies.RemBuddyCommand.CanExecute(null));
    }
}
