using System.Collections.ObjectModel;
using System.Linq;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class PresetTreeViewModel
	{
		#region Fields

		readonly ReadOnlyCollection<PresetViewModel> _regions;

		#endregion // Fields

		#region Constructor
		/// <summary>
		/// Each preset is wrapped once here; the list is fixed, so later changes to the source are
		/// not reflected.
		/// </summary>
		public PresetTreeViewModel(Sixconfig[] regions)
		{
			_regions = new ReadOnlyCollection<PresetViewModel>(
				(from region in regions select new PresetViewModel(region))
				.ToList());
		}

		/// <summary>
		/// Takes a snapshot: items added to the observable collection afterwards never appear in
		/// the tree.
		/// </summary>
		public PresetTreeViewModel(ObservableCollection<Sixconfig> regions)
		{
			_regions = new ReadOnlyCollection<PresetViewModel>(
				(from region in regions select new PresetViewModel(region))
				.ToList());
		}
		#endregion // Constructor

		#region Regions
		public ReadOnlyCollection<PresetViewModel> ItemsSource
		{
			get
			{
				return _regions;
			}
		}
		#endregion // Regions

	}

}
