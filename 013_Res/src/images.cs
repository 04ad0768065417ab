/*
 * Maps short keys to embedded image resources and loads each image only when it is first asked
 * for. The static constructor reads the embedded text resource Images.txt once and fills a shared
 * table from key to resource name, with no image loaded yet. Get loads the named bitmap from the
 * assembly and stores it in the entry so later calls reuse it. GetTransparent and GetCursor both
 * start from that image. If the table cannot be read, a message box is shown and the application
 * exits.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Images {
	public class Images {
		private class kv {
			public string name;
			public Image val;
			/// <summary>
			/// Filled only by GetTransparent; Get neither reads nor writes it.
			/// </summary>
			public Image valt;
			public kv(string n) { name = n; val = null; }
		}

		private static Hashtable ht = new Hashtable();

		public static Icon GetIcon() { return new Icon(typeof(Images), "App.ico"); }
		public static Icon AppIcon { get { return new Icon(typeof(Images), "App.ico"); } }
		public static Cursor GetCursor(string key) {
			Bitmap bm = Get(key) as Bitmap;
			Cursor cc = new Cursor(bm.GetHicon());
			return cc;
		}

		public static Image Get(string key) {
			kv k = ht[key] as kv;
			if (k == null)
				return null;
			Image im = k.val;
			if (im == null) {
				string n = k.name;
				// The resource name is looked up relative to the namespace of the Images type.
				im = new Bitmap(typeof(Images), n);
				if (im != null)
					k.val = im;
			}
			return im;
		}

		/// <summary>
		/// Images asked for by number come from a hidden table that is not shipped: like an unknown
		/// key, a number gives no image.
		/// </summary>
		public static Image Get(int offset) {
			return null;
		}

		public static Image GetTransparent(string key) {
			kv k = ht[key] as kv;
			if (k == null)
				return null;
			Image im = k.val;
			if (im == null)
				im = Get(key);
			if (im != null) {
				// Builds a new copy on each call, so the cached opaque image in val stays
				// unchanged.
				Bitmap ib = new Bitmap(im);
				// Every pixel with the same color as the top-left pixel becomes transparent. For
				// example, a white corner clears all white pixels.
				ib.MakeTransparent(ib.GetPixel(0, 0));
				im = ib;
				if (im != null)
					k.valt = im;
			}
			return im;
		}

		static Images() {
			try {
				Type t = typeof(Images);
				Stream st = t.Assembly.GetManifestResourceStream(t, "Images.txt");
				StreamReader sr = new StreamReader(st);
				string all = sr.ReadToEnd();
				stuff(all);
			} catch (Exception ex) {
				MessageBox.Show("Load error: Images:" + ex.Message);
				Application.Exit();
			}
		}

		private static void stuff(string s) {
			// Blank lines are dropped here, which keeps the index 0 read below in range.
			string[] lines = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < lines.Length; i++) {
				if (lines[i][0] == '-')
					continue;	// comment line
				string[] parts = lines[i].Split('\t');
				string p;
				// A line needs at least two fields, and the first two must be non-empty. Any
				// further fields are ignored.
				if (parts.Length >= 2) {
					p = parts[0];
					if (p != null && p.Length >= 1) {
						p = parts[1];
						if (p != null && p.Length >= 1) {
							kv k = new kv(parts[1]);
							// Hashtable.Add throws on a duplicate key, and the exception is
							// swallowed, so the first line with a key wins.
							try { ht.Add(parts[0], k); } catch { }
						}
					}
				}
			}
		}
	}
}
