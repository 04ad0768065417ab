/*
 * Decoders that read integers from a byte buffer at position p, store them in a ref variable or an
 * array element, and return the position just past what they read, so callers can chain reads
 * along one message.
 */
using System;
using  AppLogs;

namespace Data {
	public class Utils {
		/// <summary>
		/// Variable-length price: each byte with the top bit clear adds 7 bits, most significant
		/// first. The first byte with that bit set adds its low 7 bits and ends the group, and one
		/// more whole byte supplies the low 8 bits. Example: 0x81 0x05 gives 1, then 1*256+5 = 261.
		/// </summary>
		public static int DecPrice(byte[] d, int p, ref int f ) {
			int a = 0;
			byte c;
			while(true ) {
				 c = d[p++];
				 if( (c &0x80) != 0) break;
				 a <<= 7;
				 a += c;
			}
			a <<= 7;
			a += (c&0x7F);
			a <<= 8;
			a += d[p++];
			f = a;
			return p;
		}

		public static int DecPrice(byte[] d, int p, int[] a, int inx ) {
			int v = 0;
			byte c = 0;
			try {
				while(true ) {
					c = d[p++];
					if ( (c &0x80) != 0) break;
					v <<= 7; v += c;
				}
				v <<= 7;
				v += (c&0x7F);
				v <<= 8;
				v += d[p++];
				a[inx] = v;
			} catch ( Exception e) {
				// Only this decoder catches a failure: it logs the buffer and array lengths and
				// positions, leaves a[inx] unchanged and returns the position as far as it got.
				string m ="D.LEN:"+d.Length+" POS:"+p+" W.LEN:"+a.Length+" "+"POS:"+inx;
				Logs.Write(e,m);
			}
			return p;
		}

		/// <summary>
		/// Same group as DecPrice without the trailing byte: 0x01 0x82 gives 1, then 1*128+2 = 130.
		/// </summary>
		public static int DecQty(byte[] d, int p, ref int f ) {
			int a = 0;
			byte c;
			while(true ) {
				 c = d[p++];
				 if( (c &0x80) != 0) break;
				 a <<= 7;
				 a += c;
			}
			a <<= 7;
			a += (c&0x7F);
			f = a;
			return p;
		}

		public static int DecQty(byte[] d, int p, ref long f ) {
			long a = 0;
			byte c;
			while(true ) {
				 c = d[p++];
				 if( (c &0x80) != 0) break;
				 a <<= 7;
				 a += c;
			}
			a <<= 7;
			a += (c&0x7F);
			f = a;
			return p;
		}

		public static int DecQty(byte[] d, int p, int[] a, int inx ) {
			int v = 0;
			byte c;
			while(true ) {
				c = d[p++];
				if( (c &0x80) != 0) break;
				v <<= 7; v += c;
			}
			v <<= 7;
			v += (c&0x7F);
			a[inx] = v;
			return p;
		}

		public static int DecQty(byte[] d, int p, long[] a, int inx )
		{
			long v = 0;
			byte c;
			while(true ) {
				c = d[p++];
				if( (c &0x80) != 0) break;
				v <<= 7; v += c;
			}
			v <<= 7;
			v += (c&0x7F);
			a[inx] = v;
			return p;
		}

		/// <summary>
		/// Big-endian fixed width; a first byte of 0x80 or more yields a negative int.
		/// </summary>
		public static int Dec4(byte[] d, int p, ref int f ) {
			int a = 0;
			a += (d[p++]<<24);
			a += (d[p++]<<16);
			a += (d[p++]<< 8);
			a += ( d[p++]);
			f = a;
			return p;
		}

		public static int Dec3(byte[] d, int p, ref int f ) {
			int a = 0;
			a += (d[p++]<<16);
			a += (d[p++]<< 8);
			a += ( d[p++]);
			f = a;
			return p;
		}

		public static int Dec2(byte[] d, int p, int[] a, int inx ) {
			int v = 0;
			v += (d[p++]<< 8); v += ( d[p++]);
			a[inx] = v;
			return p;
		}

		public static int Dec2(byte[] d, int p, ref int v ) {
			int a = 0;
			a += (d[p++]<< 8); 
			a += ( d[p++]);
			v = a;
			return p;
		}

		public static int Dec4(byte[] d, int p, int[] a, int inx ) {
			int v = 0;
			v += (d[p++]<<24);
			v += (d[p++]<<16);
			v += (d[p++]<< 8);
			v += ( d[p++]);
			a[inx] = v;
			return p;
		}

		


		public static int Dec8(byte[] d, int p, ref long f ) {
			long a = 0;
			// Reads eight bytes with the most significant byte first, combining them
			// into one 64-bit value.
			a += ((long)d[p++]<<56);
			a += ((long)d[p++]<<48);
			a += ((long)d[p++]<<40);
			a += ((long)d[p++]<<32);
			a += ((long)d[p++]<<24);
			// The low three bytes are shifted as int; their values stay below 2^24, so no sign
			// bits enter the sum.
			a += (d[p++]<<16);
			a += (d[p++]<< 8);
			a += (int)( d[p++]);
			f = a;
			return p;
		}

		public static int Dec8(byte[] d, int p, long[] a, int inx ) {
			long v = 0;
			v += ((long)d[p++]<<56);
			v += ((long)d[p++]<<48);
			v += ((long)d[p++]<<40);
			v += ((long)d[p++]<<32);
			v += ((long)d[p++]<<24);
			v += (d[p++]<<16);
			v += (d[p++]<< 8);
			v += (int)( d[p++]);
			a[inx] = v;
			return p;
		}

	}
}
