/*
 * Eleven category values: None as 0, then ten named categories numbered 1 to 10.
 */
namespace agenda2.Kalendar
{
	public enum Categories
	{
		None = 0,
		Business = 1,
		Competition = 2,
		Gifts = 3,
		Holiday = 4,
		KeyCustomer = 5,
		Ideas = 6,
		International = 7,
		Personal = 8,
		PhoneCalls = 9,
		Strategies = 10
	}
}
