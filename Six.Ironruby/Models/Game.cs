/*
 * Represents one game entry as a set of bindable properties whose setters all go through
 * ReactiveUI's RaiseAndSetIfChanged, so assigning a different value stores it and raises a
 * property-change notification for views bound to that property. Most fields start at their type
 * defaults: strings null, nullable numbers null, Int64 sizes 0 and flags false, while name starts
 * empty and release_type starts as "games". The static models collection and models_tmp list
 * belong to the type rather than to an instance, so every Game and every caller share the same two
 * containers.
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
    /// <summary>
    /// No setter here passes its backing field to RaiseAndSetIfChanged, only a property expression
    /// and the value, so the field is found by the property's name with an underscore prefix; for
    /// example setting status_desc writes _status_desc, and each field must keep that exact
    /// spelling.
    /// </summary>
    public class Game : ModelWrapperBase 
    {
        /// <summary>
        /// Unlike the other string fields, _name is initialised, so name is not null on a new Game
        /// unless null is later assigned.
        /// </summary>
        private String _name = "";
        public String name
        {
            get { return _name; }
            // An equal value leaves the field alone and raises nothing; only a different value is
            // stored and announced.
            set { this.RaiseAndSetIfChanged(x => x.name, value); }
        }
        public String status_desc
        {
            get { return _status_desc; }
            set { this.RaiseAndSetIfChanged(x => x.status_desc, value); }
        }
        private String _status_desc;
        public String status_text_color
        {
            get { return _status_text_color; }
            set { this.RaiseAndSetIfChanged(x => x.status_text_color, value); }
        }
        private String _status_text_color;
        public String version_status
        {
            get { return _version_status; }
            set { this.RaiseAndSetIfChanged(x => x.version_status, value); }
        }
        private String _version_status;
        public String status
        {
            get { return _status; }
            set { this.RaiseAndSetIfChanged(x => x.status, value); }
        }
        private String _status;
        public String category
        {
            get { return _category; }
            set { this.RaiseAndSetIfChanged(x => x.category, value); }
        }
        private String _category;
        public String game
        {
            get { return _game; }
            set { this.RaiseAndSetIfChanged(x => x.game, value); }
        }
        private String _game;
        public String homepage
        {
            get { return _homepage; }
            set { this.RaiseAndSetIfChanged(x => x.homepage, value); }
        }
        private String _homepage;
        /// <summary>
        /// The field holds a ThreadSafeObservableCollection typed as its ObservableCollection base,
        /// so dependencies is non-null from construction and items can be added in place, each
        /// addition raising a collection-change event for bound lists.
        /// </summary>
        private ObservableCollection<string> _dependencies = new ThreadSafeObservableCollection<string>();
        public ObservableCollection<string> dependencies
        {
            get { return _dependencies; }
            // Assigning a whole new collection replaces the reference and raises a change for
            // dependencies; handlers attached to the old collection stay on the old one and stop
            // seeing updates.
            set {  this.RaiseAndSetIfChanged(x => x.dependencies, value); }
        }
        public String compatibilities
        {
            get { return _compatibilities; }
            set { this.RaiseAndSetIfChanged(x => x.compatibilities, value); }
        }
        private String _compatibilities;
        public String full_name
        {
            get { return _full_name; }
            set { this.RaiseAndSetIfChanged(x => x.full_name, value); }
        }
        private String _full_name;
        public String cpp_name
        {
            get { return _cpp_name; }
            set { this.RaiseAndSetIfChanged(x => x.cpp_name, value); }
        }
        private String _cpp_name;
        public String description
        {
            get { return _description; }
            set { this.RaiseAndSetIfChanged(x => x.description, value); }
        }
        private String _description;
        public String mod_version
        {
            get { return _mod_version; }
            set { this.RaiseAndSetIfChanged(x => x.mod_version, value); }
        }
        private String _mod_version;
        public String aliases
        {
            get { return _aliases; }
            set { this.RaiseAndSetIfChanged(x => x.aliases, value); }
        }
        private String _aliases;
        public String author
        {
            get { return _author; }
            set { this.RaiseAndSetIfChanged(x => x.author, value); }
        }
        private String _author;
        public String guid
        {
            get { return _guid; }
            set { this.RaiseAndSetIfChanged(x => x.guid, value); }
        }
        private String _guid;
        public String path
        {
            get { return _path; }
            set { this.RaiseAndSetIfChanged(x => x.path, value); }
        }
        private String _path;
        public String incl
        {
            get { return _incl; }
            set { this.RaiseAndSetIfChanged(x => x.incl, value); }
        }
        private String _incl;
        public String excl
        {
            get { return _excl; }
            set { this.RaiseAndSetIfChanged(x => x.excl, value); }
        }
        private String _excl;
        public String release_type
        {
            get { return _release_type; }
            set { this.RaiseAndSetIfChanged(x => x.release_type, value); }
        }
		/// <summary>
		/// release_type defaults to "games", so an entry whose release type is never set still
		/// reports that value rather than null.
		/// </summary>
		private String _release_type = "games";
        /// <summary>
        /// version and priority are nullable, so a missing value reads null rather than 0, while
        /// size and size_wd below are plain Int64 and read 0 until set.
        /// </summary>
        public Int32? version
        {
            get { return _version; }
            set { this.RaiseAndSetIfChanged(x => x.version, value); }
        }
        private Int32? _version;
        public Int64 size
        {
            get { return _size; }
            set { this.RaiseAndSetIfChanged(x => x.size, value); }
        }
        private Int64 _size;
        public Int64 size_wd
        {
            get { return _size_wd; }
            set { this.RaiseAndSetIfChanged(x => x.size_wd, value); }
        }
        private Int64 _size_wd;
        public Int32? priority
        {
            get { return _priority; }
            set { this.RaiseAndSetIfChanged(x => x.priority, value); }
        }
        private int? _priority;
        public Boolean hidden
        {
            get { return _hidden; }
            set { this.RaiseAndSetIfChanged(x => x.hidden, value); }
        }
        private Boolean _hidden;
        public Boolean disabled
        {
            get { return _disabled; }
            set { this.RaiseAndSetIfChanged(x => x.disabled, value); }
        }
        private Boolean _disabled;
        public Boolean skip
        {
            get { return _skip; }
            set { this.RaiseAndSetIfChanged(x => x.skip, value); }
        }
        private Boolean _skip;
        /// <summary>
        /// updated_version is a non-nullable DateTime, so until assigned it holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime updated_version
        {
            get { return _updated_version; }
            set { this.RaiseAndSetIfChanged(x => x.updated_version, value); }
        }
        private DateTime _updated_version;
        #region Convenience Properties
        /// <summary>
        /// allowed and installed sit in the convenience region but work like the other properties:
        /// stored flags, false by default, with no value computed anywhere in this class.
        /// </summary>
        public Boolean allowed
        {
            get { return _allowed; }
            set { this.RaiseAndSetIfChanged(x => x.allowed, value); }
        }
        private Boolean _allowed;
		public Game()
		{
		}

        public Boolean installed
        {
            get { return _installed; }
            set { this.RaiseAndSetIfChanged(x => x.installed, value); }
        }
        private Boolean _installed;
        #endregion
        /// <summary>
        /// Shared by all Game instances; the thread-safe subtype is exposed as
        /// ObservableCollection, so views bound to models see each add and remove.
        /// </summary>
        public static ObservableCollection<Six.Ironruby.Models.Game> models = new ThreadSafeObservableCollection<Six.Ironruby.Models.Game>();
        /// <summary>
        /// A plain List raises no notifications, so changes made to models_tmp reach no bound view;
        /// only changes to models do.
        /// </summary>
        public static List<Six.Ironruby.Models.Game> models_tmp = new List<Six.Ironruby.Models.Game>();
    }
}
