/*
 * A three-valued flag whose default value, 0, is NIC rather than TRUE or FALSE.
 */
namespace MainTools
{
	public enum TrueFalseNic
	{
		NIC = 0,
		TRUE = 1,
		FALSE = 2
	}
}
