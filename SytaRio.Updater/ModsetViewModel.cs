using ReactiveUI;

namespace SytaRio.Updater
{
	/// <summary>
	/// The mod set the main screen shows.
	/// </summary>
	public class ModsetViewModel : ReactiveObject
	{
	}
}
