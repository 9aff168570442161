/*
 * Describes the state of one item in a running job: its action and name, progress, speed, timing,
 * output text and file sizes. Every property notifies through RaiseAndSetIfChanged. The class does
 * no calculation, so whoever drives the job must fill in each value.
 */
using System;
using ReactiveUI;
using System.Windows;


namespace Six.Ironruby.Models
{
    public class Status : BaseModel
    {
        private bool _completed;
        public bool completed {get {return _completed; } set { this.RaiseAndSetIfChanged(x => x.completed, value); }}
        private string _item;
        public string item {get {return _item; } set { this.RaiseAndSetIfChanged(x => x.item, value); }}
        /// <summary>
        /// eta and time_taken are nullable, so "not known yet" (null) stays distinct from a zero
        /// duration.
        /// </summary>
        private TimeSpan? _eta;
        public TimeSpan? eta {get {return _eta; } set { this.RaiseAndSetIfChanged(x => x.eta, value); }}
        private TimeSpan? _time_taken;
        public TimeSpan? time_taken {get {return _time_taken; } set { this.RaiseAndSetIfChanged(x => x.time_taken, value); }}
        private string _info;
        public string info {get {return _info; } set { this.RaiseAndSetIfChanged(x => x.info, value); }}
        private string _file_status;
        public string file_status {get {return _file_status; } set { this.RaiseAndSetIfChanged(x => x.file_status, value); }}
        /// <summary>
        /// A non-nullable DateTime, so until it is set it holds DateTime.MinValue.
        /// </summary>
        private DateTime _stamp;
        public DateTime stamp {get {return _stamp; } set { this.RaiseAndSetIfChanged(x => x.stamp, value); }}
        private string _action;
        public string action {get {return _action; } set { this.RaiseAndSetIfChanged(x => x.action, value); }}
        private string _output;
        public string output {get {return _output; } set { this.RaiseAndSetIfChanged(x => x.output, value); }}
        private string _process_cl;
        public string process_cl {get {return _process_cl; } set { this.RaiseAndSetIfChanged(x => x.process_cl, value); }}
        private long _speed;
        public long speed {get {return _speed; } set { this.RaiseAndSetIfChanged(x => x.speed, value); }}
        /// <summary>
        /// An int with no bounds check; any range, such as 0 to 100, is up to the caller.
        /// </summary>
        private int _progress;
        public int progress {get {return _progress; } set { this.RaiseAndSetIfChanged(x => x.progress, value); }}

        /// <summary>
        /// The three sizes are long, so files over 2 GB do not overflow. Nothing here keeps
        /// file_size_transfered at or below file_size_new, or links either one to progress.
        /// </summary>
        private long _file_size;
        public long file_size { get { return _file_size; } set { this.RaiseAndSetIfChanged(x => x.file_size, value); } }
        private long _file_size_new;
        public long file_size_new { get { return _file_size_new; } set { this.RaiseAndSetIfChanged(x => x.file_size_new, value); } }
        private long _file_size_transfered;
        public long file_size_transfered { get { return _file_size_transfered; } set { this.RaiseAndSetIfChanged(x => x.file_size_transfered, value); } }

    }
}
