/*
 * Provides an observable collection that records, for each CollectionChanged subscriber, the WPF
 * Dispatcher of the subscribing thread and delivers change events through it. A lock guards the
 * subscription map. OnCollectionChanged snapshots the map and calls each handler directly when no
 * dispatcher was captured, otherwise through a blocking Dispatcher.Invoke. The bulk methods set
 * deferNotification so per-item events are swallowed, clear it in finally, then raise one Reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Documents;

namespace Six.Ironruby
{
    public class ThreadSafeObservableCollection<T> : ObservableCollection<T>
    {
    	/// <summary>
    	/// Set only inside the bulk methods; while it is true, OnCollectionChanged drops each event
    	/// instead of dispatching it.
    	/// </summary>
    	bool deferNotification;

        /// <summary>
        /// Maps each subscribed handler to the dispatcher captured at subscription time and a
        /// wrapper that calls the handler with this collection as sender.
        /// </summary>
        private Dictionary<NotifyCollectionChangedEventHandler, CollectionChangedWrapperEventData> collectionChangedHandlers;

        public ThreadSafeObservableCollection() : base()
        {
            collectionChangedHandlers = new Dictionary<NotifyCollectionChangedEventHandler, CollectionChangedWrapperEventData>();
        }

        /// <summary>
        /// Items are added before anyone can subscribe, so filling the collection here dispatches
        /// nothing.
        /// </summary>
        public ThreadSafeObservableCollection(List<T> list) : base()
        {
            collectionChangedHandlers = new Dictionary<NotifyCollectionChangedEventHandler, CollectionChangedWrapperEventData>();

            foreach (T item in list)
            {
                this.Add(item);
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Takes a snapshot so that handlers can subscribe or unsubscribe during dispatch
            // without breaking the loop; the map is locked, as other threads subscribe meanwhile.
            KeyValuePair<NotifyCollectionChangedEventHandler, CollectionChangedWrapperEventData>[] handlers;
            lock (collectionChangedHandlers)
            {
                handlers = collectionChangedHandlers.ToArray();
            }

            if (!deferNotification)
            {
                if (handlers.Length > 0)
                {
                    foreach (var pair in handlers)
                    {
                        // Null when the subscribing thread had no dispatcher; the handler then
                        // runs on whichever thread made the change.
                        if (pair.Value.Dispatcher == null)
                        {
                            pair.Value.Action(e);
                        }
                        else
                        {
                            // Invoke blocks the changing thread until the handler has run on the
                            // subscriber's dispatcher thread at DataBind priority.
                            pair.Value.Dispatcher.Invoke(pair.Value.Action, DispatcherPriority.DataBind, e);
                        }
                    }
                }
            }
        }

        public override event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                // FromThread returns null rather than creating a dispatcher for a thread that has
                // none.
                var dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
                lock (collectionChangedHandlers)
                {
                    // Dictionary.Add throws if the same delegate instance is already subscribed,
                    // so a handler can be attached only once at a time.
                    collectionChangedHandlers.Add(value, new CollectionChangedWrapperEventData(dispatcher, args => value(this, args)));
                }
            }
            remove
            {
                lock (collectionChangedHandlers)
                {
                    collectionChangedHandlers.Remove(value);
                }
            }
        }

        public void AddRange(IEnumerable<T> collection)
        {
			deferNotification = true;

            try
            {
    			foreach (var item in collection)
    			{
    				Add(item);
    			}
            }
            finally
            {
            	deferNotification = false;
            }

            // Example: an AddRange of three items fires no Add events but one Reset, so views
            // reload the whole list once.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void RemoveRange(IEnumerable<T> collection)
        {
			deferNotification = true;

            try
            {
    			foreach (var item in collection)
    			{
    				Remove(item);
    			}
            }
            finally
            {
            	deferNotification = false;
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Leaves the collection holding just item, announced by a single Reset.
        /// </summary>
        public void ReplaceWithItem(T item)
        {
            this.ReplaceRange(new T[] { item });
        }

        public void ReplaceRange(IEnumerable<T> collection)
        {
			deferNotification = true;

            try
            {
    			// Clearing the inner Items list directly skips ClearItems, so no event of its own
    			// is raised for the removal.
    			this.Items.Clear();

    			foreach (var item in collection)
    			{
    				Add(item);
    			}
            }
            finally
            {
            	deferNotification = false;
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void ReplaceItems(List<T> items)
        {
    		deferNotification = true;

            try
            {
                // base.ClearItems raises its own Reset, which is swallowed here because
                // deferNotification is already true.
                base.ClearItems();

                foreach (var item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                deferNotification = false;
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
