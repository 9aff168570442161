/*
 * Declares model classes that each carry a pair of static stores shared across the program:
 * `models`, a ThreadSafeObservableCollection exposed as ObservableCollection so subscribers get
 * change events on their own threads, and `models_tmp`, a plain List that raises nothing.
 * SystemSetting also holds one instance's settings as reactive properties. Each getter reads a
 * private field, and each setter hands the new value to ReactiveUI's RaiseAndSetIfChanged, which
 * stores it and raises a property-change notification only when it differs from the current value.
 * Its instance collections keep lists of comms-server names and of Queryserver entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.AccessControl;
using ReactiveUI;

namespace Six.Ironruby.Models {
    //-----------------------------------------
    public class CustomReposMod : Mod 
    {
        //static properties
        public static ObservableCollection<Mod> models = new ThreadSafeObservableCollection<Mod>();
        /// <summary>
        /// Plain List&lt;Mod&gt;: adding or removing here raises no notification and touches no
        /// dispatcher, unlike models.
        /// </summary>
        public static List<Mod> models_tmp = new List<Mod>();
    }
    //-----------------------------------------
    public class CustomReposQueryserver : Queryserver
    {
        //constructor
        public CustomReposQueryserver() {
        }

        //static properties
        public static ObservableCollection<Queryserver> models = new ThreadSafeObservableCollection<Queryserver>();
        public static List<Queryserver> models_tmp = new List<Queryserver>();
    }
    //-----------------------------------------
    public class CustomReposMission : Mission 
    {
        //static properties
        public static ObservableCollection<Mission> models = new ThreadSafeObservableCollection<Mission>();
        public static List<Mission> models_tmp = new List<Mission>();
    }
    //-----------------------------------------
    public class CustomReposMPMission : MPMission
    {
        //static properties
        public static ObservableCollection<Mission> models = new ThreadSafeObservableCollection<Mission>();
        public static List<Mission> models_tmp = new List<Mission>();
    }
    //-----------------------------------------
    public class CustomReposServerApp : ServerApp
    {
        //static properties
        public static ObservableCollection<ServerApp> models = new ThreadSafeObservableCollection<ServerApp>();
        public static List<ServerApp> models_tmp = new List<ServerApp>();
    }
    //-----------------------------------------
    public class CustomReposRepository : Repository
    {
        //static properties
        public static ObservableCollection<Repository> models = new ThreadSafeObservableCollection<Repository>();
        public static List<Repository> models_tmp = new List<Repository>();
    }
    //-----------------------------------------
    //network
    public class CustomReposNetwork : Network
    {
        //static properties
        public static ObservableCollection<Network> models = new ThreadSafeObservableCollection<Network>();
        public static List<Network> models_tmp = new List<Network>();
    }
    //-----------------------------------------
    public class SystemSetting : ModelWrapperBase
    {
        //static properties
        public static ObservableCollection<SystemSetting> models = new ThreadSafeObservableCollection<SystemSetting>();
        public static List<SystemSetting> models_tmp = new List<SystemSetting>();
        /// <summary>
        /// Instance fields, not reactive properties: replacing a list raises no property change,
        /// while adding to or removing from it raises CollectionChanged through each subscriber's
        /// dispatcher. Each SystemSetting starts with empty lists.
        /// </summary>
        public ObservableCollection<string> available_comms_servers = new ThreadSafeObservableCollection<string>();
        public ObservableCollection<string> favorite_comms_servers = new ThreadSafeObservableCollection<string>();
        public ObservableCollection<string> recent_comms_servers = new ThreadSafeObservableCollection<string>();
        /// <summary>
        /// Unlike the comms-server lists, which hold plain strings, these keep whole Queryserver
        /// objects.
        /// </summary>
        public ObservableCollection<Queryserver> favorite_servers = new ThreadSafeObservableCollection<Queryserver>();
        public ObservableCollection<Queryserver> recent_servers = new ThreadSafeObservableCollection<Queryserver>();
        
        /// <summary>
        /// Backing fields for the properties below; each is named as an underscore followed by its
        /// property's name. The setters pass only a property expression, and under ReactiveUI's
        /// default naming rule RaiseAndSetIfChanged finds the field to write from that name, so
        /// renaming a field without its property breaks the setter.
        /// </summary>
        private DateTime _synchronized_at;
		private DateTime _gamespied_at;
		private DateTime _last_speedtest;
		private string _path;
		private string _pack_path;
		private string _modpath;
		/// <summary>
		/// The only string field with a default: server_mods_path reads "servermods" until
		/// assigned, while the other string settings read null.
		/// </summary>
		private string _server_mods_path = "servermods";
		private string _ts3_path;
		private string _server_username;
		private string _server_password;
		private string _favorite_preset;
		private string _favorite_server;
		private string _favorite_action;
        private string _favorite_settings_profile;
		private string _affinity;
		private string _priority;
        private string _language;
		/// <summary>
		/// Nullable flags can hold null as a third state, distinct from false, until a value is
		/// assigned; among them only incl_server_mods starts non-null.
		/// </summary>
		private Boolean? _beta;
		private Boolean? _server_bool;
		private Boolean? _auto_convert;
		/// <summary>
		/// Non-nullable flags defaulting to true are autoskip, internal, autosync,
		/// autosync_servers, sync_servers_main_game_only, include_missions and auto_minimize;
		/// sync_servers_incl_pc, force and auto_shutdown start false.
		/// </summary>
		private Boolean _autoskip = true;
		private Boolean _internal = true;
		private Boolean _autosync = true;
		private Boolean _autosync_servers = true;
		private Boolean _sync_servers_incl_pc;
		private Boolean? _incl_server_mods = true;
        private Boolean _force;
		private Boolean _sync_servers_main_game_only = true;
		private Boolean _include_missions = true;
		private Boolean? _auto_start_apps;
		private Boolean _auto_shutdown;
		private Boolean _auto_minimize = true;
		private Boolean? _auto_process_mod_apps;
		private Boolean? _auto_process_server_apps;
		/// <summary>
		/// Intervals are nullable ints with no unit fixed here; null means no value has been set.
		/// </summary>
		private int? _autosync_interval;
		private int? _autosync_servers_interval;
		private int? _server_monitor_interval;
		private Boolean? _multiplayer;
		private Boolean? _multiplayer_override;
		private string _protocol;
		/// <summary>
		/// Stored as text; nothing here checks that it is numeric.
		/// </summary>
		private string _max_threads;
		private string _comms_server;
		private string _player_profile;
		private string _synchronized_records;
		private string _gamespied_records;
	    /// <summary>
	    /// Reads DateTime.MinValue until first set; assigning an equal DateTime again raises no
	    /// notification, because RaiseAndSetIfChanged compares with the current value first.
	    /// </summary>
	    public DateTime synchronized_at
	    {
	        get
	        {
	            return _synchronized_at;
	        }
	        set
	        {
	            // The lambda names the property, so ReactiveUI can raise PropertyChanged for
	            // synchronized_at and locate _synchronized_at to store the value; every setter in
	            // this class follows this pattern.
	            this.RaiseAndSetIfChanged<SystemSetting, DateTime>(x => x.synchronized_at, value);
	        }
	    }
	    public DateTime gamespied_at
	    {
	        get
	        {
	            return _gamespied_at;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, DateTime>(x => x.gamespied_at, value);
	        }
	    }
	    public DateTime last_speedtest
	    {
	        get
	        {
	            return _last_speedtest;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, DateTime>(x => x.last_speedtest, value);
	        }
	    }
	    /// <summary>
	    /// The equality check compares strings by value, so assigning an equal string raises
	    /// nothing.
	    /// </summary>
	    public string path
	    {
	        get
	        {
	            return _path;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.path, value);
	        }
	    }
	    public string pack_path
	    {
	        get
	        {
	            return _pack_path;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.pack_path, value);
	        }
	    }
	    public string modpath
	    {
	        get
	        {
	            return _modpath;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.modpath, value);
	        }
	    }
	    /// <summary>
	    /// The getter returns "servermods" until the setter stores something else, including null.
	    /// </summary>
	    public string server_mods_path
	    {
	        get
	        {
	            return _server_mods_path;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.server_mods_path, value);
	        }
	    }
	    public string ts3_path
	    {
	        get
	        {
	            return _ts3_path;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.ts3_path, value);
	        }
	    }
	    public string server_username
	    {
	        get
	        {
	            return _server_username;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.server_username, value);
	        }
	    }
	    public string server_password
	    {
	        get
	        {
	            return _server_password;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.server_password, value);
	        }
	    }
	    public string favorite_preset
	    {
	        get
	        {
	            return _favorite_preset;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.favorite_preset, value);
	        }
	    }
	    public string favorite_server
	    {
	        get
	        {
	            return _favorite_server;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.favorite_server, value);
	        }
	    }
	    public string favorite_action
	    {
	        get
	        {
	            return _favorite_action;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.favorite_action, value);
	        }
	    }
        public string favorite_settings_profile {
            get {
                return _favorite_settings_profile;
            }
            set {
                this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.favorite_settings_profile, value);
            }
        }
	    public string affinity
	    {
	        get
	        {
	            return _affinity;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.affinity, value);
	        }
	    }
	    public string priority
	    {
	        get
	        {
	            return _priority;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.priority, value);
	        }
	    }
        public string language {
            get {
                return _language;
            }
            set {
                this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.language, value);
            }
        }
	    /// <summary>
	    /// Reads null until a value is assigned, so readers must handle null rather than treat it
	    /// as false.
	    /// </summary>
	    public Boolean? beta
	    {
	        get
	        {
	            return _beta;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.beta, value);
	        }
	    }
	    public Boolean? server_bool
	    {
	        get
	        {
	            return _server_bool;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.server_bool, value);
	        }
	    }
	    public Boolean? auto_convert
	    {
	        get
	        {
	            return _auto_convert;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.auto_convert, value);
	        }
	    }
	    public Boolean autoskip
	    {
	        get
	        {
	            return _autoskip;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.autoskip, value);
	        }
	    }
	    /// <summary>
	    /// The verbatim @ lets the C# keyword serve as a property name; the property's runtime name
	    /// is plain "internal", which is what the setter's expression reports and what matches the
	    /// _internal field.
	    /// </summary>
	    public Boolean @internal
	    {
	        get
	        {
	            return _internal;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.@internal, value);
	        }
	    }
	    public Boolean autosync
	    {
	        get
	        {
	            return _autosync;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.autosync, value);
	        }
	    }
	    public Boolean autosync_servers
	    {
	        get
	        {
	            return _autosync_servers;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.autosync_servers, value);
	        }
	    }
	    public Boolean sync_servers_incl_pc
	    {
	        get
	        {
	            return _sync_servers_incl_pc;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.sync_servers_incl_pc, value);
	        }
	    }
	    public Boolean? incl_server_mods
	    {
	        get
	        {
	            return _incl_server_mods;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.incl_server_mods, value);
	        }
	    }
	    public Boolean force
	    {
	        get
	        {
	            return _force;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.force, value);
	        }
	    }
	    public Boolean sync_servers_main_game_only
	    {
	        get
	        {
	            return _sync_servers_main_game_only;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.sync_servers_main_game_only, value);
	        }
	    }
	    public Boolean include_missions
	    {
	        get
	        {
	            return _include_missions;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.include_missions, value);
	        }
	    }
	    public Boolean? auto_start_apps
	    {
	        get
	        {
	            return _auto_start_apps;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.auto_start_apps, value);
	        }
	    }
	    public Boolean auto_shutdown
	    {
	        get
	        {
	            return _auto_shutdown;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.auto_shutdown, value);
	        }
	    }
	    public Boolean auto_minimize
	    {
	        get
	        {
	            return _auto_minimize;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean>(x => x.auto_minimize, value);
	        }
	    }
	    public Boolean? auto_process_mod_apps
	    {
	        get
	        {
	            return _auto_process_mod_apps;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.auto_process_mod_apps, value);
	        }
	    }
	    public Boolean? auto_process_server_apps
	    {
	        get
	        {
	            return _auto_process_server_apps;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.auto_process_server_apps, value);
	        }
	    }
	    /// <summary>
	    /// Null until assigned; a change from null to a number, or back, counts as a change and is
	    /// notified.
	    /// </summary>
	    public int? autosync_interval
	    {
	        get
	        {
	            return _autosync_interval;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, int?>(x => x.autosync_interval, value);
	        }
	    }
	    public int? autosync_servers_interval
	    {
	        get
	        {
	            return _autosync_servers_interval;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, int?>(x => x.autosync_servers_interval, value);
	        }
	    }
	    public int? server_monitor_interval
	    {
	        get
	        {
	            return _server_monitor_interval;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, int?>(x => x.server_monitor_interval, value);
	        }
	    }
	    public Boolean? multiplayer
	    {
	        get
	        {
	            return _multiplayer;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.multiplayer, value);
	        }
	    }
	    public Boolean? multiplayer_override
	    {
	        get
	        {
	            return _multiplayer_override;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, Boolean?>(x => x.multiplayer_override, value);
	        }
	    }
	    public string protocol
	    {
	        get
	        {
	            return _protocol;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.protocol, value);
	        }
	    }
	    public string max_threads
	    {
	        get
	        {
	            return _max_threads;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.max_threads, value);
	        }
	    }	    
	    /// <summary>
	    /// A single string value, separate from the three comms-server lists above; setting it adds
	    /// nothing to any of them.
	    /// </summary>
	    public string comms_server
	    {
	        get
	        {
	            return _comms_server;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.comms_server, value);
	        }
	    }
	    public string player_profile
	    {
	        get
	        {
	            return _player_profile;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.player_profile, value);
	        }
	    }
	    public string synchronized_records
	    {
	        get
	        {
	            return _synchronized_records;
	        }
	        set
	        {
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.synchronized_records, value);
	        }
	    }
	    public string gamespied_records
	    {
	        get
	        {
	            return _gamespied_records;
	        }
	        set
	        {
	            // A new setting added after this one needs both a property and a matching
	            // underscore field, as above.
	            this.RaiseAndSetIfChanged<SystemSetting, string>(x => x.gamespied_records, value);
	        }
	    }
	    
    }
}
