/*
 * Describes one mod as bindable properties: identity and descriptive text, version and status
 * strings, sizes, an optional priority, several flags and three child collections of dependency
 * names, categories and networks. Every setter passes its property expression and value to
 * RaiseAndSetIfChanged, which stores the value in the matching underscore field that the getter
 * reads and handles change notification. The child collections start as thread-safe observable
 * collections, so a new Mod does not report null for them unless a caller assigns null. A static
 * observable collection and a plain list of Mod are shared across all instances.
 */
using System;
using System.Security.Cryptography;
using IronRuby;
using IronRuby.Builtins;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.IO.Compression;
using IREmbeddedApp;
using System.Reactive.Linq;
using System.ComponentModel;
using ReactiveUI;

namespace Six.Ironruby.Models {
  public class Mod : ModelWrapperBase {
    /// <summary>
    /// name, cpp_name and aliases start as empty strings. The other text properties are null until
    /// assigned, so readers must allow for null there.
    /// </summary>
    private string _name = "";
    public string name {
      get { return _name; }
      set { this.RaiseAndSetIfChanged(x => x.name, value); }
    }

    private string _status_desc;
    public string status_desc {
      get { return _status_desc; }
      set { this.RaiseAndSetIfChanged(x => x.status_desc, value); }
    }

    private string _status_text_color;
    public string status_text_color {
      get { return _status_text_color; }
      set { this.RaiseAndSetIfChanged(x => x.status_text_color, value); }
    }

    private string _version_local;
    public string version_local {
      get { return _version_local; }
      set { this.RaiseAndSetIfChanged(x => x.version_local, value); }
    }

    private string _version_status;
    public string version_status {
      get { return _version_status; }
      set { this.RaiseAndSetIfChanged(x => x.version_status, value); }
    }

    private string _status;
    public string status {
      get { return _status; }
      set { this.RaiseAndSetIfChanged(x => x.status, value); }
    }

    private string _status_color;
    public string status_color {
      get { return _status_color; }
      set { this.RaiseAndSetIfChanged(x => x.status_color, value); }
    }

    private string _inc_color;
    public string inc_color {
      get { return _inc_color; }
      set { this.RaiseAndSetIfChanged(x => x.inc_color, value); }
    }

    private string _category;
    public string category {
      get { return _category; }
      set { this.RaiseAndSetIfChanged(x => x.category, value); }
    }

    private string _homepage;
    public string homepage {
      get { return _homepage; }
      set { this.RaiseAndSetIfChanged(x => x.homepage, value); }
    }

    private string _game;
    public string game {
      get { return _game; }
      set { this.RaiseAndSetIfChanged(x => x.game, value); }
    }

    /// <summary>
    /// Holds plain strings rather than Mod references. Item changes notify through the collection
    /// itself. Assigning a new collection notifies only for the dependencies property, so anything
    /// subscribed to the old instance keeps watching that old instance.
    /// </summary>
    private ObservableCollection<string> _dependencies = new ThreadSafeObservableCollection<string>();
    public ObservableCollection<string> dependencies {
      get { return _dependencies; }
      set { this.RaiseAndSetIfChanged(x => x.dependencies, value); }
    }

    private string _compatibilities;
    public string compatibilities {
      get { return _compatibilities; }
      set { this.RaiseAndSetIfChanged(x => x.compatibilities, value); }
    }

    private string _full_name;
    public string full_name {
      get { return _full_name; }
      set { this.RaiseAndSetIfChanged(x => x.full_name, value); }
    }

    private string _cpp_name = "";
    public string cpp_name {
      get { return _cpp_name; }
      set { this.RaiseAndSetIfChanged(x => x.cpp_name, value); }
    }

    private string _description;
    public string description {
      get { return _description; }
      set { this.RaiseAndSetIfChanged(x => x.description, value); }
    }

    private string _mod_version;
    public string mod_version {
      get { return _mod_version; }
      set { this.RaiseAndSetIfChanged(x => x.mod_version, value); }
    }

    private string _aliases = "";
    public string aliases {
      get { return _aliases; }
      set { this.RaiseAndSetIfChanged(x => x.aliases, value); }
    }

    private string _author;
    public string author {
      get { return _author; }
      set { this.RaiseAndSetIfChanged(x => x.author, value); }
    }

    private string _guid;
    public string guid {
      get { return _guid; }
      set { this.RaiseAndSetIfChanged(x => x.guid, value); }
    }

    private string _path;
    public string path {
      get { return _path; }
      set { this.RaiseAndSetIfChanged(x => x.path, value); }
    }

    private string _incl;
    public string incl {
      get { return _incl; }
      set { this.RaiseAndSetIfChanged(x => x.incl, value); }
    }

    private string _excl;
    public string excl {
      get { return _excl; }
      set { this.RaiseAndSetIfChanged(x => x.excl, value); }
    }

    /// <summary>
    /// Defaults to "rel" rather than null, so a Mod built without a release type already carries
    /// that value.
    /// </summary>
    private string _release_type = "rel";
    public string release_type {
      get { return _release_type; }
      set { this.RaiseAndSetIfChanged(x => x.release_type, value); }
    }

    private string _version;
    public string version {
      get { return _version; }
      set { this.RaiseAndSetIfChanged(x => x.version, value); }
    }

    /// <summary>
    /// size and size_wd are 64-bit, so values above the int range of about 2.1 billion fit without
    /// overflow.
    /// </summary>
    private long _size;
    public long size {
      get { return _size; }
      set { this.RaiseAndSetIfChanged(x => x.size, value); }
    }

    private long _size_wd;
    public long size_wd {
      get { return _size_wd; }
      set { this.RaiseAndSetIfChanged(x => x.size_wd, value); }
    }

    /// <summary>
    /// Nullable, so null means no priority was set, which differs from an explicit 0. Code that
    /// compares or sorts priorities must handle null.
    /// </summary>
    private int? _priority;
    public int? priority {
      get { return _priority; }
      set { this.RaiseAndSetIfChanged(x => x.priority, value); }
    }

    private bool _hidden;
    public bool hidden {
      get { return _hidden; }
      set { this.RaiseAndSetIfChanged(x => x.hidden, value); }
    }

    private bool _disabled;
    public bool disabled {
      get { return _disabled; }
      set { this.RaiseAndSetIfChanged(x => x.disabled, value); }
    }

    private bool _skip;
    public bool skip {
      get { return _skip; }
      set { this.RaiseAndSetIfChanged(x => x.skip, value); }
    }

    /// <summary>
    /// A DateTime struct, so an unset value is default(DateTime), the minimum date, not null.
    /// </summary>
    private DateTime _updated_version;
    public DateTime updated_version {
      get { return _updated_version; }
      set { this.RaiseAndSetIfChanged(x => x.updated_version, value); }
    }

    private bool _allowed;
    public bool allowed {
      get { return _allowed; }
      set { this.RaiseAndSetIfChanged(x => x.allowed, value); }
    }

    private bool _game_match;
    public bool game_match {
      get { return _game_match; }
      set { this.RaiseAndSetIfChanged(x => x.game_match, value); }
    }

    /// <summary>
    /// minbuild and maxbuild are kept as text, so comparing them as strings does not follow numeric
    /// order: "10" sorts before "9" unless the caller parses them first.
    /// </summary>
    private string _minbuild;
    public string minbuild {
      get { return _minbuild; }
      set { this.RaiseAndSetIfChanged(x => x.minbuild, value); }
    }

    private string _maxbuild;
    public string maxbuild {
      get { return _maxbuild; }
      set { this.RaiseAndSetIfChanged(x => x.maxbuild, value); }
    }

    private string _license;
    public string license {
      get { return _license; }
      set { this.RaiseAndSetIfChanged(x => x.license, value); }
    }

    private string _license_url;
    public string license_url {
      get { return _license_url; }
      set { this.RaiseAndSetIfChanged(x => x.license_url, value); }
    }

    /// <summary>
    /// Holds Category objects. The string-typed category property above is a separate value, and
    /// nothing here keeps the two in step.
    /// </summary>
    private ObservableCollection<Category> _categories = new ThreadSafeObservableCollection<Category>();
    public ObservableCollection<Category> categories {
      get { return _categories; }
      set { this.RaiseAndSetIfChanged(x => x.categories, value); }
    }

    /// <summary>
    /// Each Network here carries its own repositories collection, so a mod sits at the top of a
    /// Mod, Network, Repository tree.
    /// </summary>
    private ObservableCollection<Network> _networks = new ThreadSafeObservableCollection<Network>();
    public ObservableCollection<Network> networks {
      get { return _networks; }
      set { this.RaiseAndSetIfChanged(x => x.networks, value); }
    }

    /// <summary>
    /// Shared by all instances because it is static. The declared type is ObservableCollection, but
    /// the object is the thread-safe subclass.
    /// </summary>
    public static ObservableCollection<Mod> models = new ThreadSafeObservableCollection<Mod>();
    /// <summary>
    /// A plain List with no change notifications, kept separate from models.
    /// </summary>
    public static List<Mod> models_tmp = new List<Mod>();
  }
}
