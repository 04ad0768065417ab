/*
 * Computes a put-to-call ratio over option tokens, taken either from the options listed for an
 * underlying token or from a list the caller passes in. A token counts only when its first symbol
 * value parses above zero. Its option-type prefix then picks the call or put bucket, and it adds
 * either its contract count or its parsed open interest. The ratio is the put total divided by the
 * call total, and it is 0 when there are no calls or no token list.
 */
using Strings;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using System.Linq.Expressions;
using Symbols;


namespace Controls
{
    public class Putcallratios
    {
        public Putcallratios()
        {
        }

        /// <summary>
        /// A null option list returns 0, which callers cannot tell apart from a ratio with no
        /// calls.
        /// </summary>
        public float DisplayPutCallRatio(int t)
        {
            float ratio = 0;

            List<int> tokens = Symbols.Symbols.UnderlyingOptions(t);

            if (tokens == null)
            {
                return 0;
            }

            ratio = Getratio(tokens);

            return ratio;
        }

        public float DisplayPutCallRatiolist(List<int> t)
        {
            float ratio = 0;


            // The list is used as given, so an empty list gives 0.
            List<int> tokens = t;
            if (tokens == null)
            {
                return 0;
            }

            ratio = Getratio(tokens);

            return ratio;
        }

        private float Getratio(List<int> tokens)
        {
            FunctionsUtil Util = new FunctionsUtil();
            float ratio = 0;
            int call = 0;
            int put = 0;

            for (int j = 0; j < tokens.Count; j++)
            {
                // int.Parse throws on a non-integer value, and nothing here catches it, so the
                // exception reaches the caller.
                if (int.Parse(Data.Symbol.Value(tokens[j], ViewProvider.QuoteMenuItem(396))) > 0)
                {
                    string optype = Symbols.Symbols.OPType(tokens[j]);

                    // Tokens whose type matches neither prefix are skipped.
                    if (optype.StartsWith(ViewProvider.QuoteMenuItem(2273)))
                    {

                        call = call + Util.GetContract(tokens[j]);
                    }
                    else if (optype.StartsWith(ViewProvider.QuoteMenuItem(22573)))
                    {

                        put = put + Util.GetContract(tokens[j]);
                    }
                }
            }

            // This guards against division by zero. For example, put 30 and call 40 give 0.75,
            // while call 0 gives 0 even when there are puts.
            if (call != 0)
            {
                ratio = (float)put / (float)call;
            }

            return ratio;

        }

        /// <summary>
        /// Adds open interest to the caller's totals without resetting them, so the caller must
        /// pass zeros to get fresh totals. The ratio uses the running totals.
        /// </summary>
        private float Getratiooi(List<int> tokens, ref int call, ref int put)
        {
            FunctionsUtil Util = new FunctionsUtil();
            float ratio = 0;
           

            for (int j = 0; j < tokens.Count; j++)
            {
                if (int.Parse(Data.Symbol.Value(tokens[j], ViewProvider.QuoteMenuItem(396))) > 0)
                {
                    string optype = Symbols.Symbols.OPType(tokens[j]);
                    int oi=0;
                    // If parsing fails, oi stays 0, so the token adds nothing.
                    bool t = int.TryParse(Data.Symbol.Value(tokens[j], ViewProvider.QuoteMenuItem(34853)), out oi);
                    if (optype.StartsWith(ViewProvider.QuoteMenuItem(2273)))
                    {

                        call = call + oi;
                    }
                    else if (optype.StartsWith(ViewProvider.QuoteMenuItem(22573)))
                    {

                        put = put + oi;
                    }
                }

            }


            if (call != 0)
            {
                ratio = (float)put / (float)call;
            }

            return ratio;

        }


       


        /// <summary>
        /// Same counting as the single-argument Getratio, but the contract totals accumulate into
        /// the caller's ref variables.
        /// </summary>
        private float Getratio(List<int> tokens,ref int call, ref int put)
        {
            FunctionsUtil Util = new FunctionsUtil();
            float ratio = 0;

            for (int j = 0; j < tokens.Count; j++)
            {
                if (int.Parse(Data.Symbol.Value(tokens[j], ViewProvider.QuoteMenuItem(396))) > 0)
                {
                    string optype = Symbols.Symbols.OPType(tokens[j]);

                    if (optype.StartsWith(ViewProvider.QuoteMenuItem(2273)))
                    {

                        call = call + Util.GetContract(tokens[j]);
                    }
                    else if (optype.StartsWith(ViewProvider.QuoteMenuItem(22573)))
                    {

                        put = put + Util.GetContract(tokens[j]);
                    }
                }

            }


            if (call != 0)
            {
                ratio = (float)put / (float)call;
            }

            return ratio;

        }

         /// <summary>
         /// On a null option list this returns 0 and leaves call and put unchanged.
         /// </summary>
         public float DisplayPutCallRatios(int tok, ref int call, ref int put)
        {
            float ratio = 0;

            List<int> tokens = Symbols.Symbols.UnderlyingOptions(tok);

            if (tokens == null)
            {
                return 0;
            }

            ratio = Getratio(tokens,ref call,ref put);

            return ratio;
        }

         /// <summary>
         /// Open-interest variant of DisplayPutCallRatios, with the same null handling and
         /// accumulation into call and put.
         /// </summary>
         public float DisplayPutCallRatiosoi(int tok, ref int call, ref int put)
         {
             float ratio = 0;

             List<int> tokens = Symbols.Symbols.UnderlyingOptions(tok);

             if (tokens == null)
             {
                 return 0;
             }

             ratio = Getratiooi(tokens, ref call, ref put);

             return ratio;
         }
    }
}
