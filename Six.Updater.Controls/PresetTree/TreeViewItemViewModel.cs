using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Six.Ironruby;
using Six.Ironruby.Models;
using ReactiveUI;


namespace Six.Updater.Controls.PresetTree
{
	#region TreeViewItemViewModel
	/// <summary>
	/// Base class for all ViewModel classes displayed by TreeViewItems.  
	/// This acts as an adapter between a raw data object and a TreeViewItem.
	/// </summary>
	public class TreeViewItemViewModel : ReactiveObject
	{
		#region Data
		readonly ObservableCollection<TreeViewItemViewModel> _children;
		readonly TreeViewItemViewModel _parent;
		bool _isExpanded;
		bool _isSelected;
		#endregion // Data

		#region Constructors
		/// <summary>
		/// With lazyLoadChildren, a single placeholder child gives the item an expander arrow; the
		/// real children are loaded on first expansion.
		/// </summary>
		protected TreeViewItemViewModel(TreeViewItemViewModel parent, bool lazyLoadChildren)
		{
			_parent = parent;
			_children = new ObservableCollection<TreeViewItemViewModel>();
			if (lazyLoadChildren)
				_children.Add(DummyChild);
			else
				LoadChildren();
		}

		/// <summary>
		/// Used only to build the shared placeholder, which has no parent and no children.
		/// </summary>
		private TreeViewItemViewModel()
		{
		}
		#endregion // Constructors

		#region Children
		public ObservableCollection<TreeViewItemViewModel> Children
		{
			get
			{
				return _children;
			}
		}

		public bool HasDummyChild
		{
			get
			{
				// True only while the placeholder is the sole child, meaning LoadChildren has not
				// yet run.
				return this.Children.Count == 1 && this.Children[0] == DummyChild;
			}
		}
		#endregion // Children

		#region IsExpanded
		/// <summary>
		/// Gets/sets whether the TreeViewItem 
		/// associated with this object is expanded.
		/// </summary>
		public bool IsExpanded
		{
			get
			{
				return _isExpanded;
			}
			set
			{
				if (value != _isExpanded)
				{
					_isExpanded = value;
                    this.raisePropertyChanged("IsExpanded");
				}

				// Expand all the way up to the root.
				if (_isExpanded && _parent != null)
					_parent.IsExpanded = true;

				// Lazy load the child items, if necessary.
				if (this.HasDummyChild)
				{
					// The placeholder must be removed before loading or it stays listed beside the
					// real children.
					this.Children.Remove(DummyChild);
					this.LoadChildren();
				}
			}
		}
		#endregion // IsExpanded

		#region IsSelected
		/// <summary>
		/// Gets/sets whether the TreeViewItem 
		/// associated with this object is selected.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				if (value != _isSelected)
				{
					_isSelected = value;
                    this.raisePropertyChanged("IsSelected");
				}
			}
		}
		#endregion // IsSelected

		#region LoadChildren
		/// <summary>
		/// Invoked when the child items need to be loaded on demand.
		/// Subclasses can override this to populate the Children collection.
		/// </summary>
		protected virtual void LoadChildren()
		{
		}
		#endregion // LoadChildren

		#region Parent

		public TreeViewItemViewModel Parent
		{
			get
			{
				return _parent;
			}
		}
		#endregion // Parent

		// This is used to create the DummyChild instance.
		static readonly TreeViewItemViewModel DummyChild = new TreeViewItemViewModel();
	}
	#endregion // TreeViewItemViewModel

}
