/*
 * A Resource subtype built from a database row that writes only the base resource's fields.
 */
using NorroVio;

namespace OverseerLib
{
	public class ResourceTest : Resource
	{
		#region Constructor

		public ResourceTest(DALDataReader dr) : base(dr) { }

		#endregion

		#region Public Methods

		public override void GetFieldValues(DataFieldList pFieldValues)
		{
			base.GetFieldValues(pFieldValues);
		}

		#endregion
	}
}
