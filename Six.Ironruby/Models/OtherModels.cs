/*
 * Declares two more bindable models: ServerApp, whose plain properties use ReactiveUI's
 * RaiseAndSetIfChanged while its dynamic config property raises its notification by hand, and
 * LocalMod, which adds nothing to Mod except its own static models collection and models_tmp list
 * shared by all LocalMod instances.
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
    public class ServerApp : ModelWrapperBase 
    {
        private String _name = "";
        public String name
        {
            get { return _name; }
            set { this.RaiseAndSetIfChanged(x => x.name, value); }
        }
        public String type
        {
            get { return _type; }
            set { this.RaiseAndSetIfChanged(x => x.type, value); }
        }
        private String _type;
        public String description
        {
            get { return _description; }
            set { this.RaiseAndSetIfChanged(x => x.description, value); }
        }
        private String _description;
        public dynamic config
        {
            get { return _config; }
            // value is dynamic here, and C# cannot dispatch an extension method such as
            // RaiseAndSetIfChanged with a dynamic argument, so the comparison, store and
            // notification are written out; the != is bound at run time against the runtime types
            // of both sides.
            set { 
					if(_config != value) {
						_config = value; 
						this.raisePropertyChanged("config"); 
					} 
			}
        }
        private Object _config;
        public static ObservableCollection<Six.Ironruby.Models.ServerApp> models = new ThreadSafeObservableCollection<Six.Ironruby.Models.ServerApp>();
        public static List<Six.Ironruby.Models.ServerApp> models_tmp = new List<Six.Ironruby.Models.ServerApp>();
    }
    public class LocalMod : Mod 
    {
        public static ObservableCollection<Six.Ironruby.Models.LocalMod> models = new ThreadSafeObservableCollection<Six.Ironruby.Models.LocalMod>();
        public static List<Six.Ironruby.Models.LocalMod> models_tmp = new List<Six.Ironruby.Models.LocalMod>();
    }
}
