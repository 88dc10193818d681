/*
 * Has no state or behaviour; the constructor returns at once.
 */
namespace com.priravik.rate.util
{
	public class PropertyLoader
	{
		public PropertyLoader()
		{
			return ;
		}
	}
}
