/*
 * Builds the root list for the preset tree: each preset becomes a PresetViewModel, in input order,
 * exposed read-only as ItemsSource for binding.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class PresetTreeViewModel
	{
		#region Fields

		readonly ReadOnlyCollection<PresetViewModel> _presets;

		#endregion // Fields

		#region Constructor
		public PresetTreeViewModel(Sixconfig[] presets)
		{
			_presets = new ReadOnlyCollection<PresetViewModel>(
				(from preset in presets select new PresetViewModel(preset))
				.ToList());
		}

		/// <summary>
		/// ToList copies the current items, so presets later added to or removed from this
		/// collection do not reach the tree.
		/// </summary>
		public PresetTreeViewModel(ObservableCollection<Sixconfig> presets)
		{
			_presets = new ReadOnlyCollection<PresetViewModel>(
				(from preset in presets select new PresetViewModel(preset))
				.ToList());
		}
		#endregion // Constructor

		#region ItemsSource
		public ReadOnlyCollection<PresetViewModel> ItemsSource
		{
			get
			{
				return _presets;
			}
		}
		#endregion // ItemsSource

	}

}
