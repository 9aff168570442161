/*
 * Models a network entry: descriptive text, sign-in strings, a flag, an optional priority and a
 * child collection of repositories. Each of these is exposed through a setter that hands the value
 * to RaiseAndSetIfChanged. Static members share an observable collection and a plain list of
 * Network across all instances.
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
  public class Network : ModelWrapperBase {
    /// <summary>
    /// Starts as an empty thread-safe collection. Replacing it through the setter notifies for the
    /// property, not for the items.
    /// </summary>
    private ObservableCollection<Repository> _repositories = new ThreadSafeObservableCollection<Repository>();
    public ObservableCollection<Repository> repositories {
      get { return _repositories; }
      set { this.RaiseAndSetIfChanged(x => x.repositories, value); }
    }

    private string _name = "";
    public string name {
      get { return _name; }
      set { this.RaiseAndSetIfChanged(x => x.name, value); }
    }

    private string _homepage;
    public string homepage {
      get { return _homepage; }
      set { this.RaiseAndSetIfChanged(x => x.homepage, value); }
    }

    private string _username;
    public string username {
      get { return _username; }
      set { this.RaiseAndSetIfChanged(x => x.username, value); }
    }

    /// <summary>
    /// Kept as an ordinary string field alongside username.
    /// </summary>
    private string _password;
    public string password {
      get { return _password; }
      set { this.RaiseAndSetIfChanged(x => x.password, value); }
    }

    private bool _disabled;
    public bool disabled {
      get { return _disabled; }
      set { this.RaiseAndSetIfChanged(x => x.disabled, value); }
    }

    /// <summary>
    /// Null means unset, which is distinct from 0.
    /// </summary>
    private int? _priority;
    public int? priority {
      get { return _priority; }
      set { this.RaiseAndSetIfChanged(x => x.priority, value); }
    }

    public static ObservableCollection<Network> models = new ThreadSafeObservableCollection<Network>();
    public static List<Network> models_tmp = new List<Network>();
  }
}
