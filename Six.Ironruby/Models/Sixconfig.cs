/*
 * Models a configuration that groups Mod instances with a name, a mod string, a server-mods flag
 * and three dynamically typed references. The typed properties notify through
 * RaiseAndSetIfChanged. The dynamic ones compare, assign and then call raisePropertyChanged with
 * the property name as a string. Static members share an observable collection and a plain list of
 * Sixconfig.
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
  public class Sixconfig : ModelWrapperBase {
    private ObservableCollection<Mod> _mods = new ThreadSafeObservableCollection<Mod>();
    public ObservableCollection<Mod> mods {
      get { return _mods; }
      set { this.RaiseAndSetIfChanged(x => x.mods, value); }
    }

    private string _name = "";
    public string name {
      get { return _name; }
      set { this.RaiseAndSetIfChanged(x => x.name, value); }
    }

    private string _mod;
    public string mod {
      get { return _mod; }
      set { this.RaiseAndSetIfChanged(x => x.mod, value); }
    }

    /// <summary>
    /// Defaults to true, unlike every other flag in these models, which start false.
    /// </summary>
    private bool _incl_server_mods = true;
    public bool incl_server_mods {
      get { return _incl_server_mods; }
      set { this.RaiseAndSetIfChanged(x => x.incl_server_mods, value); }
    }

    private dynamic _appsetting;
    public dynamic appsetting {
      get { return _appsetting; }
      // The != on dynamic operands is bound at runtime against their actual types. The string
      // passed to raisePropertyChanged must match the property name exactly, or bindings will not
      // update. action and queryserver repeat this same pattern.
      set { if(_appsetting != value) { _appsetting = value; raisePropertyChanged("appsetting"); } }
    }

    private dynamic _action;
    public dynamic action {
      get { return _action; }
      set { if(_action != value) { _action = value; raisePropertyChanged("action"); } }
    }

    private dynamic _queryserver;
    public dynamic queryserver {
      get { return _queryserver; }
      set { if(_queryserver != value) { _queryserver = value; raisePropertyChanged("queryserver"); } }
    }

    public static ObservableCollection<Sixconfig> models = new ThreadSafeObservableCollection<Sixconfig>();
    public static List<Sixconfig> models_tmp = new List<Sixconfig>();
  }
}
