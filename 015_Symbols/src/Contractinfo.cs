/*
 * Holds one contract's trading parameters as public fields, all set once by the constructor in the
 * order its arguments are given. These parameters are lot, tick, margin, series, freeze quantity,
 * underlying, quotation, units, contract, tender and delivery dates, multiplier and minimum lot.
 * Dates and several quantities stay strings, so nothing is parsed or range-checked here.
 */
using System;

namespace Symbols
{
   public class Contractinfo
   {
       /// <summary>
       /// MarketLot is a string while MinLotQty is an int, so code needing a numeric lot must
       /// convert MarketLot itself.
       /// </summary>
       public String MarketLot;
       public float  PriceTick;
       public float Margin;
       public String SeriesType;
       public string QtyFreeze;
       public string UnderAsset;
       public string PriceQuatation;
       public string QtyUnit;
       public string DeliverUnit;
       public string Maturity;
       public string ContStartDate;
       public string ContEndDate;
       public string TenderStartDate;
       public string TenderEndDate;
       public string DelStartDate;
       public string DelEndDate;
       public float  Multiplier;
       public int MinLotQty;
       //constructor for storing parameter values
       public Contractinfo(string mktlot, float pricetick,float margin, string series,string qtyfreeze,
           string assetname, string pricequat, string qtyunit, string deliverunit, string maturity, string contstartdt,
           string contenddt, string tenderstartdt, string tenderenddt, string delstartdt,string delenddt,float multiplier,int minlotqty)
        {
            // Arguments are copied as given, so null strings and zero or negative tick, margin,
            // multiplier or lot values are stored unchanged.
            this.MarketLot=mktlot;
            this.PriceTick=pricetick;
           this.Margin=margin;
           this.SeriesType=series;
           this.QtyFreeze=qtyfreeze;
           this.UnderAsset=assetname;
           this.PriceQuatation=pricequat;
           this.QtyUnit=qtyunit;
           this.DeliverUnit=deliverunit;
           this.Maturity=maturity;
           this.ContStartDate=contstartdt;
           this.ContEndDate=contenddt;
           this.TenderStartDate=tenderstartdt;
           this.TenderEndDate=tenderenddt;
           this.DelStartDate=delstartdt;
           this.DelEndDate=delenddt;
           this.Multiplier=multiplier;
           this.MinLotQty=minlotqty;
        }
    }
}
