using System;
using System.Windows.Forms;

namespace Controls
{
    public class GetImpliedVol
    {
        public GetImpliedVol()
        { }

        public static double GetIV(int t)
        {

            try{
                string lp = "0";
                string ul = Symbols.Symbols.UnderLyingToken(t);
                if (string.IsNullOrWhiteSpace(ul)) { return 0; }
                int toke = int.Parse(ul);
                if (ExData.IndexTokenList.IsIndexAvailable(toke))
                {
                    int position = ExData.IndexTokenList.GetIndexPosition(toke);
                    lp = Data.Index.Value(position, "LTP");

                }
               else if (Symbols.Symbols.AssetClass(toke) == "INX")
                {
                    if (RBIRate.CurSpotPrice.ContainsKey(toke))
                    {
                        lp = RBIRate.CurSpotPrice[toke];
                    }
                    else
                        lp = Data.Symbol.Value(toke, "lp");
                }
               else
               lp = Data.Symbol.Value(toke, "lp");

                double iv = Data.OptionVolatility.GetOptionVolatity(t, lp);
                return iv;

            }
            catch (Exception)
            {
            }
            return 0;
        }
    }

    public class GlobalFontHeaderSettings
    {
        public GlobalFontHeaderSettings()
        { }

        public static void CustomizeHFont()
        {
            FontDialog fd = new FontDialog
            {
                FontMustExist = true,
                ShowColor = true
            };
            fd.Font = Core.Table.TableDefaults.HeaderFont;
            DialogResult result = fd.ShowDialog();
            if (result != DialogResult.OK)
                return;
            Core.Table.TableDefaults.HeaderFont = fd.Font;
            Core.Table.TableDefaults.HeaderForeColor = fd.Color;
            Core.Table.TableManagers.Update();
        }
    }
}
