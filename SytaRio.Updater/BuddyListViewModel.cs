/*
 * Keeps an observable list of buddy entries for the UI to bind to, plus two reactive commands that
 * edit it. The add command can run only while AddBuddyText is non-empty, and it appends an entry
 * whose Login is that text. The remove command can run only while SelectedBuddy is set, and it
 * drops that entry. Every property raises change notifications through RaiseAndSetIfChanged, and
 * these notifications feed the WhenAny conditions that enable each command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Reactive.Linq;
using ReactiveUI;
using System.Reactive;
using ReactiveUI.Xaml;
using RestSharp;

namespace SytaRio.Updater
{
    public class BuddyListViewModel : ReactiveObject
    {
        private const string BASE_URL = "http://pre.friends.example";

        public RestClient Client;

        public static string Path = "account/friends";

        /*
         * SECTION : Properties
         */
        ObservableCollection<BuddyViewModel> _Buddies;
        public ObservableCollection<BuddyViewModel> Buddies { get { return _Buddies; } set { this.RaiseAndSetIfChanged(x => x.Buddies, value); } }

        string _ApiKey;
        public string ApiKey { get { return _ApiKey; } set { this.RaiseAndSetIfChanged(x => x.ApiKey, value); } }

        DateTime _SynchronizedAt;
        public DateTime SynchronizedAt { get { return _SynchronizedAt; } set { this.RaiseAndSetIfChanged(x => x.SynchronizedAt, value); } }

        ReactiveCommand _AddBuddyCommand;
        public ReactiveCommand AddBuddyCommand { get { return _AddBuddyCommand; } protected set { this.RaiseAndSetIfChanged(x => x.AddBuddyCommand, value); } }

        ReactiveCommand _RemBuddyCommand;
        public ReactiveCommand RemBuddyCommand { get { return _RemBuddyCommand; } protected set { this.RaiseAndSetIfChanged(x => x.RemBuddyCommand, value); } }

        BuddyViewModel _SelectedBuddy;
        public BuddyViewModel SelectedBuddy { get { return _SelectedBuddy; } set { this.RaiseAndSetIfChanged(x => x.SelectedBuddy, value); } }

        string _AddBuddyText;
        public string AddBuddyText { get { return _AddBuddyText; } set { this.RaiseAndSetIfChanged(x => x.AddBuddyText, value); } }

        #region Action : Add / Remove Buddy
        /// <summary>
        /// AddBuddyText is not cleared afterwards, so the command stays enabled. Each further run
        /// appends another entry with the same login, since nothing checks for duplicates.
        /// </summary>
        public void AddBuddy()
        {
            // Adds a buddy with the typed login; like RemBuddy, it asks no server.
            Buddies.Add(new BuddyViewModel { Login = AddBuddyText });
        }

        public void RemBuddy()
        {

            // Read once into a local so the null check and the removal act on the same entry.
            BuddyViewModel selected = SelectedBuddy;
            if (selected != null) {
                // Remove returns false and changes nothing if the entry is no longer in the list.
                Buddies.Remove(selected);
            }
        }
        #endregion

        public BuddyListViewModel() : base()
        {
            Client = new RestClient(BASE_URL);

            // Set through the field, so no notification fires while constructing; the list must
            // exist before either command runs.
            _Buddies = new ObservableCollection<BuddyViewModel>();

            // Block when command is not executable
            var CanAddBuddy = this.WhenAny(x => x.AddBuddyText, x => !String.IsNullOrEmpty(x.Value));

            // CanAddBuddy is false until AddBuddyText first becomes non-empty.
            _AddBuddyCommand = new ReactiveCommand(CanAddBuddy);
            // Each execution runs AddBuddy, which adds a buddy with the typed login.
            _AddBuddyCommand.Subscribe(x => AddBuddy());

            // The remove command stays disabled while no buddy is selected.
            var CanEditBuddy = this.WhenAny(x => x.SelectedBuddy, x => x.Value != null);

            _RemBuddyCommand = new ReactiveCommand(CanEditBuddy);
            _RemBuddyCommand.Subscribe(x => RemBuddy());
        }

        /// <summary>
        /// The parameterless constructor runs first, so the commands exist before ApiKey is set and
        /// raises its notification.
        /// </summary>
        public BuddyListViewModel(string api_key)
            : this()
        {
            this.ApiKey = api_key;
        }
    }

    /// <summary>
    /// Only Login is set by the list model; State, ServerAddress and LastActivityAt keep their
    /// defaults of 0, null and DateTime.MinValue.
    /// </summary>
    public class BuddyViewModel : ReactiveObject
    {
        string _Login;
        public string Login { get { return _Login; } set { this.RaiseAndSetIfChanged(x => x.Login, value); } }

        int _State;
        public int State { get { return _State; } set { this.RaiseAndSetIfChanged(x => x.State, value); } }

        string _ServerAddress;
        public string ServerAddress { get { return _ServerAddress; } set { this.RaiseAndSetIfChanged(x => x.ServerAddress, value); } }

        DateTime _LastActivityAt;
        public DateTime LastActivityAt { get { return _LastActivityAt; } set { this.RaiseAndSetIfChanged(x => x.LastActivityAt, value); } }

        public BuddyViewModel() { }
    }
}
