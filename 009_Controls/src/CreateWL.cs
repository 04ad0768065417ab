/*
 * Creates a user watch list from a typed name: CreateNew stops at the FeatureMaster.TotalWatchList
 * cap, otherwise asks for a name and reports the outcome of WList.AddWL in a message box.
 * Weightage is a plain record of a token with its weighting figures.
 */
using System;
using System.Windows.Forms;
using Core;
using Symbols;
using WL;
using Strings;

namespace Controls
{
	public class CreateWL
	{
		public CreateWL()
		{
		}

        public static void CreateNew()
        {
            // The check uses >=, so with a cap of 10 the name prompt is skipped once 10 lists
            // exist.
            if (WList.wlItems.Count >= FeatureMaster.TotalWatchList)
            {
                DialogResult dllg = ConfirmBox.Show(ViewProvider.QuoteMenuItem(35868));
                return;
            }

            string name = InputBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(35965)), Strings.Strings.Get(ViewProvider.QuoteMenuItem(35988)), "");
            if (string.IsNullOrEmpty(name))
                return;
            // Trimming comes after the empty check, so an all-space name reaches AddWL as an empty
            // string.
            name = name.Trim();

                if (WList.AddWL(name))
                {
                    DialogResult dllg = ConfirmBox.Show(name + ViewProvider.QuoteMenuItem(36017));
                }
                else
                {
                    if (!WList.AddWL(name))
                    {
                        DialogResult dllg = ConfirmBox.Show(ViewProvider.QuoteMenuItem(36082));
                    }
                }
           
        }
		 
	}

    public class Weightage
    {
        public int token;
        public float price;
        public float impact;
        public float weightage;
        public float beta;

        /// <summary>
        /// price and impact are not set here and stay 0.
        /// </summary>
        public Weightage(int t, float wta, float bet)
        {
            this.token = t;
            this.weightage = wta;
            this.beta = bet;
        }
    }
}
