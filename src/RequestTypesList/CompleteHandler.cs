namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// Raised with the list that the request asked for.
	/// </summary>
	public delegate void CompleteHandler( object sender, RequestTypesListEventArgs e);
}
