/*
 * Holds bindable state for the updater: server and buddy lists, the current modset, busy and sync
 * flags, search text, taskbar progress and a sync icon angle. Each property setter raises change
 * notifications through ReactiveUI, and the constructor wires SyncEnabled and SwitchEnabled into
 * the derived SyncReallyEnabled flag and the can-execute state of the three commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Shell;
using ReactiveUI;
using ReactiveUI.Xaml;

namespace SytaRio.Updater
{
	public class ControllerViewModel : ReactiveObject
	{
		private ObservableCollection<ServerViewModel> _Servers;
		private ObservableCollection<ServerViewModel> _Buddies;
		private ModsetViewModel _Modset;
		private bool _FetchingServers;
		private DateTime _SyncedAt;
		private bool _Busy;
		private bool _Terminated;
		private string _ServerSearch;
		private string _ServerSearchPlayer;
		private bool _SwitchEnabled;
		private bool _SyncEnabled;
		private ObservableAsPropertyHelper<bool> _SyncReallyEnabled;
		private ReactiveCommand _SyncButtonCommand;
		private ReactiveCommand _PrevModCommand;
		private ReactiveCommand _NextModCommand;
		/// <summary>
		/// Static, so one list is shared by every instance and is not covered by any change
		/// notification.
		/// </summary>
		public static List<string> FavoritesToRemove = new List<string>();
		/// <summary>
		/// Public field: writing it directly skips RaiseAndSetIfChanged, so bound views are not
		/// told of the change.
		/// </summary>
		public TaskbarItemProgressState _ProgressState;
		private int _SyncIconAngle;

		public string AppVersion { get; set; }
		public string AppCopyright { get; set; }

		public ObservableCollection<ServerViewModel> Servers
		{
			get { return _Servers; }
			// RaiseAndSetIfChanged locates the backing field by its underscore-prefixed name, so
			// renaming a field without its property breaks the setter.
			set { this.RaiseAndSetIfChanged(x => x.Servers, value); }
		}

		public ObservableCollection<ServerViewModel> Buddies
		{
			get { return _Buddies; }
			set { this.RaiseAndSetIfChanged(x => x.Buddies, value); }
		}

		public ModsetViewModel Modset
		{
			get { return _Modset; }
			set { this.RaiseAndSetIfChanged(x => x.Modset, value); }
		}

		public bool FetchingServers
		{
			get { return _FetchingServers; }
			set { this.RaiseAndSetIfChanged(x => x.FetchingServers, value); }
		}

		public DateTime SyncedAt
		{
			get { return _SyncedAt; }
			set { this.RaiseAndSetIfChanged(x => x.SyncedAt, value); }
		}

		public bool Busy
		{
			get { return _Busy; }
			set { this.RaiseAndSetIfChanged(x => x.Busy, value); }
		}

		public bool Terminated
		{
			get { return _Terminated; }
			set { this.RaiseAndSetIfChanged(x => x.Terminated, value); }
		}

		public string ServerSearch
		{
			get { return _ServerSearch; }
			set { this.RaiseAndSetIfChanged(x => x.ServerSearch, value); }
		}

		public string ServerSearchPlayer
		{
			get { return _ServerSearchPlayer; }
			set { this.RaiseAndSetIfChanged(x => x.ServerSearchPlayer, value); }
		}

		public bool SwitchEnabled
		{
			get { return _SwitchEnabled; }
			set { this.RaiseAndSetIfChanged(x => x.SwitchEnabled, value); }
		}

		public bool SyncEnabled
		{
			get { return _SyncEnabled; }
			set { this.RaiseAndSetIfChanged(x => x.SyncEnabled, value); }
		}

		public bool SyncReallyEnabled
		{
			// Reads the cached output of the WhenAny pipeline built in the constructor; starts
			// false.
			get { return _SyncReallyEnabled.Value; }
		}

		public ReactiveCommand SyncButtonCommand
		{
			get { return _SyncButtonCommand; }
			// Protected setter keeps command replacement inside the class or subclasses.
			protected set { this.RaiseAndSetIfChanged(x => x.SyncButtonCommand, value); }
		}

		public ReactiveCommand PrevModCommand
		{
			get { return _PrevModCommand; }
			protected set { this.RaiseAndSetIfChanged(x => x.PrevModCommand, value); }
		}

		public ReactiveCommand NextModCommand
		{
			get { return _NextModCommand; }
			protected set { this.RaiseAndSetIfChanged(x => x.NextModCommand, value); }
		}

		public TaskbarItemProgressState ProgressState
		{
			get { return _ProgressState; }
			protected set { this.RaiseAndSetIfChanged(x => x.ProgressState, value); }
		}

		public int SyncIconAngle
		{
			get { return _SyncIconAngle; }
			set { this.RaiseAndSetIfChanged(x => x.SyncIconAngle, value); }
		}

		public ControllerViewModel()
		{
			_Servers = new ObservableCollection<ServerViewModel>();
			_Buddies = new ObservableCollection<ServerViewModel>();

			// Assigned to the field, so no notification fires during construction.
			_FetchingServers = true;

			// WhenAny emits the current pair at once and again on each change; for example,
			// SyncEnabled true and SwitchEnabled false gives false, and only both true gives true.
			_SyncReallyEnabled = this
				.WhenAny(x => x.SyncEnabled, x => x.SwitchEnabled, (sync, sw) => sync.Value && sw.Value)
				.ToProperty(this, x => x.SyncReallyEnabled, false);
			// Can execute only while SyncReallyEnabled is true, so it needs both flags set.
			_SyncButtonCommand = new ReactiveCommand(this.WhenAny(x => x.SyncReallyEnabled, enabled => enabled.Value));
			// The previous and next commands follow SwitchEnabled alone, so they stay usable while
			// SyncEnabled is false.
			_PrevModCommand = new ReactiveCommand(this.WhenAny(x => x.SwitchEnabled, enabled => enabled.Value));
			_NextModCommand = new ReactiveCommand(this.WhenAny(x => x.SwitchEnabled, enabled => enabled.Value));
		}
	}
}
