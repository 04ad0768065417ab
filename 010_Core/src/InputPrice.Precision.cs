namespace Core
{
	public partial class InputPrice
	{
		/// <summary>
		/// The most digits the box takes, under the name the trend scanner sets (the same limit as
		/// MaxInput).
		/// </summary>
		public int Precision
		{
			get { return MaxLength; }
			set { MaxLength = value; }
		}
	}
}
