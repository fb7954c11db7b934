namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
	/// <summary>
	/// Handler receiving an enabled state.
	/// </summary>
	/// <param name="enabled">Enabled state.</param>
	public delegate void BoolHandler(bool enabled);

	/// <summary>
	/// Handler without parameters.
	/// </summary>
	public delegate void SimpleHandler();
}
