using ReactiveUI;

namespace SytaRio.Updater
{
	/// <summary>
	/// A server in the main screen's server and buddy lists.
	/// </summary>
	public class ServerViewModel : ReactiveObject
	{
	}
}
