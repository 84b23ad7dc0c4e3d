/*
 * A dropdown item with only an id and a name.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models
{
	public class IdNameModel : DropdownModel
	{
		/// <summary>
		/// The single-item list holds this same instance.
		/// </summary>
		public List<IdNameModel> ToList()
		{
			return new List<IdNameModel> { this };
		}
	}
}
