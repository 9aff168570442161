/*
 * Represents one queried server as bindable properties whose setters pass through ReactiveUI's
 * RaiseAndSetIfChanged, so a differing value is stored and announced to bound views while an equal
 * one is ignored. Scalar details are strings, booleans and integers, most of them starting null or
 * zero until assigned. Three list-valued details, mod, signatures and players, are
 * ThreadSafeObservableCollection instances created with the object, so they can be filled in place
 * without any setter call. The static models collection and models_tmp list are shared by every
 * Queryserver instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Microsoft.Scripting.Runtime;
using IronRuby.Builtins;
using ReactiveUI;

namespace Six.Ironruby.Models
{
    public class Queryserver : ModelWrapperBase 
    {
        /// <summary>
        /// _name starts initialised while every other string field starts null, so a new server
        /// reports a non-null name and null for the rest.
        /// </summary>
        private String _name = "";
        public String name
        {
            get { return _name; }
            // As with every setter here, the value is written into the field named by the property
            // with an underscore prefix, so setting ip stores into _ip and a renamed field would
            // no longer be found.
            set { this.RaiseAndSetIfChanged(x => x.name, value); }
        }
        public String ip
        {
            get { return _ip; }
            set { this.RaiseAndSetIfChanged(x => x.ip, value); }
        }
        private String _ip;
        /// <summary>
        /// port is a non-nullable Int32, so an unassigned port reads 0, whereas failures and the
        /// other Int32? properties read null until a value arrives.
        /// </summary>
        public Int32 port
        {
            get { return _port; }
            set { this.RaiseAndSetIfChanged(x => x.port, value); }
        }
        private Int32 _port;
        public Int32? failures
        {
            get { return _failures; }
            set { this.RaiseAndSetIfChanged(x => x.failures, value); }
        }
        private Int32? _failures;
        public String game
        {
            get { return _game; }
            set { this.RaiseAndSetIfChanged(x => x.game, value); }
        }
        private String _game;
        public String mission
        {
            get { return _mission; }
            set { this.RaiseAndSetIfChanged(x => x.mission, value); }
        }
        private String _mission;
        public String mapname
        {
            get { return _mapname; }
            set { this.RaiseAndSetIfChanged(x => x.mapname, value); }
        }
        private String _mapname;
        public String gamename
        {
            get { return _gamename; }
            set { this.RaiseAndSetIfChanged(x => x.gamename, value); }
        }
        private String _gamename;
        public String gamemode
        {
            get { return _gamemode; }
            set { this.RaiseAndSetIfChanged(x => x.gamemode, value); }
        }
        private String _gamemode;
        public Int32? gamestate
        {
            get { return _gamestate; }
            set { this.RaiseAndSetIfChanged(x => x.gamestate, value); }
        }
        private Int32? _gamestate;
        public String gametype
        {
            get { return _gametype; }
            set { this.RaiseAndSetIfChanged(x => x.gametype, value); }
        }
        private String _gametype;
        public String gamever
        {
            get { return _gamever; }
            set { this.RaiseAndSetIfChanged(x => x.gamever, value); }
        }
        private String _gamever;
        public String country
        {
            get { return _country; }
            set { this.RaiseAndSetIfChanged(x => x.country, value); }
        }
        private String _country;
        public String platform
        {
            get { return _platform; }
            set { this.RaiseAndSetIfChanged(x => x.platform, value); }
        }
        private String _platform;
        /// <summary>
        /// saved_password is a String and the password property below is a separate Boolean;
        /// setting one never changes the other.
        /// </summary>
        public String saved_password
        {
            get { return _saved_password; }
            set { this.RaiseAndSetIfChanged(x => x.saved_password, value); }
        }
        private String _saved_password;
        public String state
        {
            get { return _state; }
            set { this.RaiseAndSetIfChanged(x => x.state, value); }
        }
        private String _state;
        public String server_mods_path
        {
            get { return _server_mods_path; }
            set { this.RaiseAndSetIfChanged(x => x.server_mods_path, value); }
        }
        private String _server_mods_path;
        public String config_url
        {
            get { return _config_url; }
            set { this.RaiseAndSetIfChanged(x => x.config_url, value); }
        }
        private String _config_url;
        public String modline
        {
            get { return _modline; }
            set { this.RaiseAndSetIfChanged(x => x.modline, value); }
        }
        private String _modline;
        public String sigs
        {
            get { return _sigs; }
            set { this.RaiseAndSetIfChanged(x => x.sigs, value); }
        }
        private String _sigs;
        public String health
        {
            get { return _health; }
            set { this.RaiseAndSetIfChanged(x => x.health, value); }
        }
        private String _health;
        /// <summary>
        /// health, health_color and health_details are independent; nothing here derives the colour
        /// or details from health, so whoever sets one must set the others to keep them consistent.
        /// </summary>
        public String health_color
        {
            get { return _health_color; }
            set { this.RaiseAndSetIfChanged(x => x.health_color, value); }
        }
        private String _health_color;
        /// <summary>
        /// diff is a string and difficulty an Int32?; the class stores both separately and never
        /// converts one into the other.
        /// </summary>
        public String diff
        {
            get { return _diff; }
            set { this.RaiseAndSetIfChanged(x => x.diff, value); }
        }
        private String _diff;
        public Int32? difficulty
        {
            get { return _difficulty; }
            set { this.RaiseAndSetIfChanged(x => x.difficulty, value); }
        }
        private Int32? _difficulty;
        public String health_details
        {
            get { return _health_details; }
            set { this.RaiseAndSetIfChanged(x => x.health_details, value); }
        }
        private String _health_details;
        public Int32? numplayers
        {
            get { return _numplayers; }
            set { this.RaiseAndSetIfChanged(x => x.numplayers, value); }
        }
        private Int32? _numplayers;
        public Int32? maxplayers
        {
            get { return _maxplayers; }
            set { this.RaiseAndSetIfChanged(x => x.maxplayers, value); }
        }
        private Int32? _maxplayers;
        public Int32? ping
        {
            get { return _ping; }
            set { this.RaiseAndSetIfChanged(x => x.ping, value); }
        }
        private Int32? _ping;
        public Boolean favorite
        {
            get { return _favorite; }
            set { this.RaiseAndSetIfChanged(x => x.favorite, value); }
        }
        private Boolean _favorite;
        public Boolean dedicated
        {
            get { return _dedicated; }
            set { this.RaiseAndSetIfChanged(x => x.dedicated, value); }
        }
        private Boolean _dedicated;
        public Boolean password
        {
            get { return _password; }
            set { this.RaiseAndSetIfChanged(x => x.password, value); }
        }
        private Boolean _password;
        /// <summary>
        /// verifysignatures is a plain Int32 and reads 0 until set, unlike the nullable counters
        /// around it; sv_battleye is a Boolean that reads false.
        /// </summary>
        public Int32 verifysignatures
        {
            get { return _verifysignatures; }
            set { this.RaiseAndSetIfChanged(x => x.verifysignatures, value); }
        }
        private Int32 _verifysignatures;
        public Boolean sv_battleye
        {
            get { return _sv_battleye; }
            set { this.RaiseAndSetIfChanged(x => x.sv_battleye, value); }
        }
        private Boolean _sv_battleye;
        public Int32? reqbuild
        {
            get { return _reqbuild; }
            set { this.RaiseAndSetIfChanged(x => x.reqbuild, value); }
        }
        private Int32? _reqbuild;
        /// <summary>
        /// Having no access modifier, _mod is private; it is created with the object, so mod is
        /// non-null unless a caller assigns null through the setter.
        /// </summary>
        ThreadSafeObservableCollection<String> _mod = new ThreadSafeObservableCollection<String>();
        public ThreadSafeObservableCollection<String> mod
        {
            get { return _mod; }
            // Replacing the collection raises a change for mod, but handlers on the old instance
            // stay there, so in-place edits keep existing bindings live.
            set { this.RaiseAndSetIfChanged(x => x.mod, value); }
        }
        /// <summary>
        /// mod2 is a separate string, not a view of the mod collection, and nothing here keeps the
        /// two in step.
        /// </summary>
        public String mod2
        {
            get { return _mod2; }
            set { this.RaiseAndSetIfChanged(x => x.mod2, value); }
        }
        private String _mod2;
        public Int32? language
        {
            get { return _language; }
            set { this.RaiseAndSetIfChanged(x => x.language, value); }
        }
        private Int32? _language;
        ThreadSafeObservableCollection<String> _signatures = new ThreadSafeObservableCollection<String>();
        public ThreadSafeObservableCollection<String> signatures
        {
            get { return _signatures; }
            set { this.RaiseAndSetIfChanged(x => x.signatures, value); }
        }
        /// <summary>
        /// players starts as an empty collection of Player items, so it can be filled in place and
        /// bound views see each player added or removed.
        /// </summary>
        ThreadSafeObservableCollection<Player> _players = new ThreadSafeObservableCollection<Player>();
        public ThreadSafeObservableCollection<Player> players
        {
            get { return _players; }
            set { this.RaiseAndSetIfChanged(x => x.players, value); }
        }
        public int protection
        {
            get { return _protection; }
            set { this.RaiseAndSetIfChanged(x => x.protection, value); }
        }
        private int _protection;
        public String version_desc
        {
            get { return _version_desc; }
            set { this.RaiseAndSetIfChanged(x => x.version_desc, value); }
        }
        private String _version_desc;
        /// <summary>
        /// version_desc and version_color are stored separately; nothing here picks the colour from
        /// the description.
        /// </summary>
        public String version_color
        {
            get { return _version_color; }
            set { this.RaiseAndSetIfChanged(x => x.version_color, value); }
        }
        private String _version_color;
        public String modhealth
        {
            get { return _modhealth; }
            set { this.RaiseAndSetIfChanged(x => x.modhealth, value); }
        }
        private String _modhealth;
        public String motd
        {
            get { return _motd; }
            set { this.RaiseAndSetIfChanged(x => x.motd, value); }
        }
        private String _motd;
        public String rules
        {
            get { return _rules; }
            set { this.RaiseAndSetIfChanged(x => x.rules, value); }
        }
        private String _rules;
        /// <summary>
        /// modhealth, modhealth_color and modhealth_desc are three independent values with no link
        /// between them in this class.
        /// </summary>
        public String modhealth_color
        {
            get { return _modhealth_color; }
            set { this.RaiseAndSetIfChanged(x => x.modhealth_color, value); }
        }
        private String _modhealth_color;
        public String modhealth_desc
        {
            get { return _modhealth_desc; }
            set { this.RaiseAndSetIfChanged(x => x.modhealth_desc, value); }
        }
        private String _modhealth_desc;
		#region Convenience Properties
		/// <summary>
		/// active is a plain stored flag despite its region, false on a new server and never
		/// computed here.
		/// </summary>
		public Boolean active
        {
            get { return _active; }
            set { this.RaiseAndSetIfChanged(x => x.active, value); }
        }
        private Boolean _active;
        #endregion
        /// <summary>
        /// Shared by every Queryserver; the thread-safe subtype is exposed as ObservableCollection,
        /// so views bound to models see each add and remove.
        /// </summary>
        public static ObservableCollection<Six.Ironruby.Models.Queryserver> models = new ThreadSafeObservableCollection<Six.Ironruby.Models.Queryserver>();
        /// <summary>
        /// A plain List with no change notifications, so edits to models_tmp are not seen by bound
        /// views.
        /// </summary>
        public static List<Six.Ironruby.Models.Queryserver> models_tmp = new List<Six.Ironruby.Models.Queryserver>();
    }
}
