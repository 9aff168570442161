/*
 * Holds one set of application settings as bindable properties: text values such as names, paths
 * and parameters, plus two flags. Each setter hands the property expression and the new value to
 * RaiseAndSetIfChanged instead of assigning the field, so storing the value and raising change
 * notification both go through that helper. Each getter reads the underscore-prefixed field that
 * the helper fills. Static members keep an observable collection and a plain List of Appsetting
 * that every instance shares.
 */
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
using ReactiveUI;

namespace Six.Ironruby.Models {
  public class Appsetting : ModelWrapperBase {
    /// <summary>
    /// Starts as an empty string. Most other text settings here stay null until set, so readers of
    /// those must allow for null.
    /// </summary>
    private string _name = "";
    public string name {
      get { return _name; }
      set { this.RaiseAndSetIfChanged(x => x.name, value); }
    }

    private string _params = "";
    /// <summary>
    /// The @ prefix lets the C# keyword params serve as the property name, and the setter's
    /// expression has to name it the same way.
    /// </summary>
    public string @params {
      get { return _params; }
      set { this.RaiseAndSetIfChanged(x => x.@params, value); }
    }

    private string _game;
    public string game {
      get { return _game; }
      set { this.RaiseAndSetIfChanged(x => x.game, value); }
    }

    private string _parameters;
    public string parameters {
      get { return _parameters; }
      set { this.RaiseAndSetIfChanged(x => x.parameters, value); }
    }

    private string _exe;
    public string exe {
      get { return _exe; }
      set { this.RaiseAndSetIfChanged(x => x.exe, value); }
    }

    private string _path;
    public string path {
      get { return _path; }
      set { this.RaiseAndSetIfChanged(x => x.path, value); }
    }

    private string _logpath;
    public string logpath {
      get { return _logpath; }
      set { this.RaiseAndSetIfChanged(x => x.logpath, value); }
    }

    private string _modpath;
    public string modpath {
      get { return _modpath; }
      set { this.RaiseAndSetIfChanged(x => x.modpath, value); }
    }

    private string _server_mods_path;
    public string server_mods_path {
      get { return _server_mods_path; }
      set { this.RaiseAndSetIfChanged(x => x.server_mods_path, value); }
    }

    private string _ts3_path;
    public string ts3_path {
      get { return _ts3_path; }
      set { this.RaiseAndSetIfChanged(x => x.ts3_path, value); }
    }

    private string _player_profile;
    public string player_profile {
      get { return _player_profile; }
      set { this.RaiseAndSetIfChanged(x => x.player_profile, value); }
    }

    private bool _beta;
    public bool beta {
      get { return _beta; }
      set { this.RaiseAndSetIfChanged(x => x.beta, value); }
    }

    private bool _server;
    public bool server {
      get { return _server; }
      set { this.RaiseAndSetIfChanged(x => x.server, value); }
    }

    /// <summary>
    /// Static, so one collection is shared by every Appsetting. It is declared as
    /// ObservableCollection but built as the thread-safe subclass.
    /// </summary>
    public static ObservableCollection<Appsetting> models = new ThreadSafeObservableCollection<Appsetting>();
    /// <summary>
    /// A plain List raises no change notifications, unlike models above.
    /// </summary>
    public static List<Appsetting> models_tmp = new List<Appsetting>();
  }
}
