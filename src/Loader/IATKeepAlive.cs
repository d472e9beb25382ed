namespace CALBEREL.Atlas.Loader
{
	/// <summary>
	/// Marks a server object that the loader keeps alive while clients hold it (e.g. the
	/// role-holder service).
	/// </summary>
	public interface IATKeepAlive
	{
	}
}
