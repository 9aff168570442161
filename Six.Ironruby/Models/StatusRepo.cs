/*
 * Groups a list of Status items under one repository job and keeps job-wide figures beside them:
 * action, speed, active count, totals, progress and byte sizes. Changes to each figure are
 * announced through ReactiveUI.
 */
using System.Collections.ObjectModel;
using ReactiveUI;
using System.Windows;


namespace Six.Ironruby.Models
{
    public class StatusRepo : BaseModel
    {
        /// <summary>
        /// Starts as an empty collection, never null. Replacing it through items notifies bindings,
        /// but handlers hooked to the old collection stay on it.
        /// </summary>
        private ObservableCollection<Status> _items = new ThreadSafeObservableCollection<Status>();
        public ObservableCollection<Status> items { get { return _items; } set { this.RaiseAndSetIfChanged(x => x.items, value); } }

        private string _action;
        public string action {get {return _action; } set { this.RaiseAndSetIfChanged(x => x.action, value); }}
        private long _speed;
        public long speed {get {return _speed; } set { this.RaiseAndSetIfChanged(x => x.speed, value); }}
        /// <summary>
        /// Nullable, unlike total and done, so "no active count" (null) stays distinct from zero.
        /// </summary>
        private int? _active;
        public int? active {get {return _active; } set { this.RaiseAndSetIfChanged(x => x.active, value); }}
        /// <summary>
        /// total, done and progress are plain stored values, not computed from items; they go stale
        /// unless the caller updates them with the list.
        /// </summary>
        private int _total;
        public int total {get {return _total; } set { this.RaiseAndSetIfChanged(x => x.total, value); }}
        private int _done;
        public int done {get {return _done; } set { this.RaiseAndSetIfChanged(x => x.done, value); }}
        private int _progress;
        public int progress {get {return _progress; } set { this.RaiseAndSetIfChanged(x => x.progress, value); }}


        private long _file_size;
        public long file_size { get { return _file_size; } set { this.RaiseAndSetIfChanged(x => x.file_size, value); } }
        private long _file_size_new;
        public long file_size_new { get { return _file_size_new; } set { this.RaiseAndSetIfChanged(x => x.file_size_new, value); } }
        private long _file_size_transfered;
        public long file_size_transfered { get { return _file_size_transfered; } set { this.RaiseAndSetIfChanged(x => x.file_size_transfered, value); } }
    }
}
