using System;
using System.Collections.Generic;

namespace Overseer
{
	/// <summary>
	/// The controller for the OverseerDataBrowser class.
	/// </summary>
	/// <typeparam name="L">A List type</typeparam>
	/// <typeparam name="T">An Item type</typeparam>
	public class OverseerDataBrowserController<L, T> :
			PelviTra.DataBrowserController<L, T>
			where L : NorroVio.DataEditableItemList<T>
			where T : NorroVio.DataEditableItem
	{
		/// <summary>
		/// Get's the browser class that's associated with this controller.
		/// </summary>
		/// <returns>The Type for an OverseerDataBrowser.</returns>
		public override Type GetDataBrowserType()
		{
			return typeof(OverseerDataBrowser<L, T>);
		}
	}
}
