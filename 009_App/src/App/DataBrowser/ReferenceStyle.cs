namespace App.DataBrowser
{
	/// <summary>
	/// <para xml:lang="pl">Styl warstwy referencyjnej</para>
	/// <para xml:lang="en">Style of a reference layer</para>
	/// </summary>
	public class ReferenceStyle : VectorStyle2
	{
		public ReferenceStyle(string name) : base(name)
		{
		}
	}
}
