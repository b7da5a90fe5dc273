using System.ComponentModel;

namespace AldaVio.ES.Common
{
	/// <summary>
	/// What the data layers' collections share for binding and rights (see each part's CollectionBase&lt;T&gt;).
	/// </summary>
	public interface ICollectionBaseCommon
	{
		event ListChangedEventHandler ListChanged;
		bool AllowDelete { get; set; }
		bool AllowEdit { get; set; }
		bool AllowNew { get; set; }
	}
}
