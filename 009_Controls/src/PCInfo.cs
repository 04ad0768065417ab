/*
 * Holds a puts and a calls float, both zero unless passed in.
 */
using Data;

namespace Controls
{
	public class PCInfo
	{
			
		public float puts;
		public float calls;

		public PCInfo ()
		{

		}
		public PCInfo(float puts, float calls)
		{
			this.puts = puts;
			this.calls = calls;
		}
	}						
}
