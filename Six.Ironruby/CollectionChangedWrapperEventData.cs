/*
 * Holds a Dispatcher together with a callback that takes NotifyCollectionChangedEventArgs. The
 * constructor stores both, and either property can be replaced afterwards.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Threading;

namespace Six.Ironruby
{
    class CollectionChangedWrapperEventData {
        public Dispatcher Dispatcher { get; set; }
        public Action<NotifyCollectionChangedEventArgs> Action { get; set; }

        public CollectionChangedWrapperEventData(Dispatcher dispatcher, Action<NotifyCollectionChangedEventArgs> action) {
            Dispatcher = dispatcher;
            Action = action;
        }
    }
}
