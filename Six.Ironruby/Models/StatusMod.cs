/*
 * Tracks the state of one mod during an update run: name, action, status text, progress, time
 * taken and a completed flag. Each setter reports changes through ReactiveUI.
 */
using System;
using ReactiveUI;
using System.Windows;


namespace Six.Ironruby.Models
{
    public class StatusMod : BaseModel
    {
        private string _name = "";
        public string name {get {return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); }}
        private string _action;
        public string action {get {return _action; } set { this.RaiseAndSetIfChanged(x => x.action, value); }}
        private string _status;
        public string status {get {return _status; } set { this.RaiseAndSetIfChanged(x => x.status, value); }}
        private int _progress;
        public int progress {get {return _progress; } set { this.RaiseAndSetIfChanged(x => x.progress, value); }}
        /// <summary>
        /// Nullable, so a missing duration (null) stays distinct from TimeSpan.Zero.
        /// </summary>
        private TimeSpan? _time_taken;
        public TimeSpan? time_taken {get {return _time_taken; } set { this.RaiseAndSetIfChanged(x => x.time_taken, value); }}
        private bool _completed;
        public bool completed {get {return _completed; } set { this.RaiseAndSetIfChanged(x => x.completed, value); }}
    }
}
