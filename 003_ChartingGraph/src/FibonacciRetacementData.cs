/*
 * Two plain data holders: an indicator's index and name, and one Fibonacci retracement level with
 * its index, percentage and integer color.
 */
using System;

namespace Charting.Graph
{
   public class IndItem
    {
        public int IndIndex { get; set; }
        public string IndName { get; set; }

        public IndItem() { }
    }

   public class FibonacciRetacementData
   {
       public int Index;
       public double Fpercent;
       public int FColor;

       public FibonacciRetacementData(int index,double percent,int color)
       {
           Index = index; Fpercent = percent; FColor = color;
       }
   }
}
