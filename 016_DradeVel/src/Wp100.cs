namespace DradeVel
{
    /// <summary>
    /// How many decimal places a price in rupees is shown with. P0_100 is a price held in
    /// hundredths (paise), so it shows two places.
    /// </summary>
    public enum Wp100
    {
        P0_100 = 2,
    }
}
