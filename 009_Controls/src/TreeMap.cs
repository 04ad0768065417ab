using System.Collections.Generic;

namespace Controls
{
    /// <summary>
    /// One tile of the heat map: a symbol (token set) or a sector (token 0, its symbols in
    /// SymList with their advance, decline and unchanged counts). Size is the value the tile's
    /// area stands for and change the percentage that colours it; the heat map scales the tmp_
    /// copies of both, lays the tiles out into X, Y, Width and Height and sets r, g and b.
    /// </summary>
    public class TreeMap
    {
        public int mid;
        public int token;
        public string Name;
        public double Size;
        public double change;
        public List<int> SymList;
        public int adv;
        public int dec;
        public int unchg;

        public double tmp_Size;
        public double tmp_change;
        public double tmp_wi;
        public double tmp_hei;

        public double X;
        public double Y;
        public double Width;
        public double Height;

        public int r;
        public int g;
        public int b;

        public TreeMap(int mid, int token, string name, double size, double change, List<int> symList, int adv, int dec, int unchg)
        {
            this.mid = mid;
            this.token = token;
            this.Name = name;
            this.Size = size;
            this.change = change;
            this.SymList = symList;
            this.adv = adv;
            this.dec = dec;
            this.unchg = unchg;
            // The layout works on copies, so the tooltip keeps showing the values as given.
            this.tmp_Size = size;
            this.tmp_change = change;
        }
    }
}
