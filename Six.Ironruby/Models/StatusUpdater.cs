/*
 * Holds the overall state of an update run, with one StatusMod per mod plus run-wide progress,
 * status and elapsed time, each notifying through ReactiveUI.
 */
using System;
using System.Collections.ObjectModel;
using ReactiveUI;
using System.Windows;



namespace Six.Ironruby.Models
{
    public class StatusUpdater : BaseModel
    {
        /// <summary>
        /// Starts empty, and the run-wide progress is not derived from the entries in this list.
        /// </summary>
        private ObservableCollection<StatusMod> _mods = new ThreadSafeObservableCollection<StatusMod>();
        public ObservableCollection<StatusMod> mods { get { return _mods; } set { this.RaiseAndSetIfChanged(x => x.mods, value); } }
        private int _progress;
        public int progress {get {return _progress; } set { this.RaiseAndSetIfChanged(x => x.progress, value); }}
        private string _status;
        public string status {get {return _status; } set { this.RaiseAndSetIfChanged(x => x.status, value); }}
        private TimeSpan? _time_taken;
        public TimeSpan? time_taken {get {return _time_taken; } set { this.RaiseAndSetIfChanged(x => x.time_taken, value); }}
    }
}
