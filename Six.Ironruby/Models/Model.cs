/*
 * Declares the synced data objects (players, categories, actions, repositories, apps and missions)
 * as bindable models on a shared base. The base class keeps static model lists, and most
 * subclasses hide them with their own `new static` pair, so each type keeps separate collections.
 * Player declares none and so shares the base lists. Every property raises change notices through
 * ReactiveUI, except the two dynamic network properties, which assign and notify by hand.
 */
using System;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.ComponentModel;
using ReactiveUI;

namespace Six.Ironruby.Models
{
    /// <summary>
    /// Base for the synced models: a synced flag, an id, and static collections that belong to the
    /// class, not to any instance.
    /// </summary>
    public class ModelWrapperBase : BaseModel
    {
        /// <summary>
        /// There is one static collection per declaring class. Player.models resolves here, while
        /// Category.models and the others name their own hidden fields.
        /// </summary>
        public static ObservableCollection<ModelWrapperBase> models = new ThreadSafeObservableCollection<ModelWrapperBase>();
        /// <summary>
        /// A plain List next to the observable collection, kept per class in the same way.
        /// </summary>
        public static List<ModelWrapperBase> models_tmp = new List<ModelWrapperBase>();

        private bool _synced;
        public bool synced { get { return _synced; } set { this.RaiseAndSetIfChanged(x => x.synced, value); } }
        /// <summary>
        /// id is a public field, not a property, so setting it raises no change notice and WPF
        /// bindings cannot track it.
        /// </summary>
        public string id;
    }

    /// <summary>
    /// Player hides neither static collection, so code naming Player.models reaches
    /// ModelWrapperBase.models.
    /// </summary>
    public class Player : ModelWrapperBase
    {
        private string _name = "";
        public string name { get { return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); } }

        private string _team = "";
        public string team { get { return _team; } set { this.RaiseAndSetIfChanged(x => x.team, value); } }

        /// <summary>
        /// Nullable, so an unset score (null) stays distinct from a score of 0; the same holds for
        /// deaths.
        /// </summary>
        private int? _score;
        public int? score { get { return _score; } set { this.RaiseAndSetIfChanged(x => x.score, value); } }

        private int? _deaths;
        public int? deaths { get { return _deaths; } set { this.RaiseAndSetIfChanged(x => x.deaths, value); } }
    }
    public class Category : ModelWrapperBase
    {
        /// <summary>
        /// Static members are not chosen by runtime type: ModelWrapperBase.models and
        /// Category.models are two different collections, and code reaches whichever one its
        /// compile-time type names.
        /// </summary>
        public new static ObservableCollection<Category> models = new ThreadSafeObservableCollection<Category>();
        public new static List<Category> models_tmp = new List<Category>();

        private string _name = "";
        public string name { get { return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); } }
    }
    public class Action : ModelWrapperBase
    {
        public new static ObservableCollection<Action> models = new ThreadSafeObservableCollection<Action>();
        public new static List<Action> models_tmp = new List<Action>();

        /// <summary>
        /// The collection starts empty, not null. Assigning a new one through tasks raises a change
        /// notice, but handlers hooked to the old collection keep watching the old one.
        /// </summary>
        private ObservableCollection<string> _tasks = new ThreadSafeObservableCollection<string>();
        public ObservableCollection<string> tasks { get { return _tasks; } set { this.RaiseAndSetIfChanged(x => x.tasks, value); } }

        private string _name = "";
        public string name { get { return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); } }

        private string _title;
        public string title { get { return _title; } set { this.RaiseAndSetIfChanged(x => x.title, value); } }

        private string _description;
        public string description { get { return _description; } set { this.RaiseAndSetIfChanged(x => x.description, value); } }
    }
    public class Repository : ModelWrapperBase
    {
        public new static ObservableCollection<Repository> models = new ThreadSafeObservableCollection<Repository>();
        public new static List<Repository> models_tmp = new List<Repository>();

        private string _url;
        public string url { get { return _url; } set { this.RaiseAndSetIfChanged(x => x.url, value); } }

        private dynamic _network;
        /// <summary>
        /// Because the type is dynamic, != is bound at run time. This setter stores the field and
        /// raises the notice by the literal name "network", so renaming the property means changing
        /// that string too.
        /// </summary>
        public dynamic network { get { return _network; } set { if (_network != value) { _network = value; raisePropertyChanged("network"); } } }

        /// <summary>
        /// Nullable, so a repository with no priority (null) stays distinct from one with priority
        /// 0.
        /// </summary>
        private int? _priority;
        public int? priority { get { return _priority; } set { this.RaiseAndSetIfChanged(x => x.priority, value); } }

        private bool _disabled;
        public bool disabled { get { return _disabled; } set { this.RaiseAndSetIfChanged(x => x.disabled, value); } }

        private string _username;
        public string username { get { return _username; } set { this.RaiseAndSetIfChanged(x => x.username, value); } }

        private string _password;
        public string password { get { return _password; } set { this.RaiseAndSetIfChanged(x => x.password, value); } }

    }
    public class App : ModelWrapperBase
    {
        public new static ObservableCollection<App> models = new ThreadSafeObservableCollection<App>();
        public new static List<App> models_tmp = new List<App>();

        private string _name = "";
        public string name { get { return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); } }

        private string _params = "";
        /// <summary>
        /// The @ prefix lets the keyword params serve as a property name. It is a separate value
        /// from parameters below, with its own field, and it starts as "" while parameters starts
        /// as null.
        /// </summary>
        public string @params { get { return _params; } set { this.RaiseAndSetIfChanged(x => x.@params, value); } }

        private string _path;
        public string path { get { return _path; } set { this.RaiseAndSetIfChanged(x => x.path, value); } }

        private string _parameters;
        public string parameters { get { return _parameters; } set { this.RaiseAndSetIfChanged(x => x.parameters, value); } }

        private bool _autolaunch;
        public bool autolaunch { get { return _autolaunch; } set { this.RaiseAndSetIfChanged(x => x.autolaunch, value); } }
    }
    public class Mission : ModelWrapperBase
    {
        public new static ObservableCollection<Mission> models = new ThreadSafeObservableCollection<Mission>();
        public new static List<Mission> models_tmp = new List<Mission>();

        private string _name = "";
        public string name { get { return _name; } set { this.RaiseAndSetIfChanged(x => x.name, value); } }

        private bool _installed;
        public bool installed { get { return _installed; } set { this.RaiseAndSetIfChanged(x => x.installed, value); } }

        private bool _match;
        public bool match { get { return _match; } set { this.RaiseAndSetIfChanged(x => x.match, value); } }

        private string _md5sum;
        public string md5sum { get { return _md5sum; } set { this.RaiseAndSetIfChanged(x => x.md5sum, value); } }

        private string _md5sum_local;
        public string md5sum_local { get { return _md5sum_local; } set { this.RaiseAndSetIfChanged(x => x.md5sum_local, value); } }

        private dynamic _network;
        /// <summary>
        /// Same hand-written dynamic setter as Repository.network, with the same tie to the
        /// "network" string.
        /// </summary>
        public dynamic network { get { return _network; } set { if (_network != value) { _network = value; raisePropertyChanged("network"); } } }

    }
    /// <summary>
    /// Inherits every Mission property unchanged and only swaps in its own static collections.
    /// </summary>
    public class MPMission : Mission
    {
        /// <summary>
        /// Typed as Mission, so this list also accepts plain Mission objects; it remains a
        /// different collection from Mission.models.
        /// </summary>
        public new static ObservableCollection<Mission> models = new ThreadSafeObservableCollection<Mission>();
        public new static List<Mission> models_tmp = new List<Mission>();
    }
}
