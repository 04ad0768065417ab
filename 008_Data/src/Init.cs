/*
 * Starts a background thread that polls one fixed UDP endpoint about once a second. Each poll
 * sends a four-byte big-endian sequence number and waits for the reply. Whatever sequence number
 * the reply carries becomes the one sent next time.
 */
namespace Data {
 using System;
 using System.Net;
 using System.Net.Sockets;
 using System.Threading;

 public class Init {
  private static UdpClient udp;
  private static IPEndPoint ep;

  public static void Start() {
   string louip = "172.29.132.33";
   int lslport = 9000;

   udp = new UdpClient();

   // Receive overwrites ep with the sender's address. Because the client is connected, only
   // datagrams from that host are received.
   ep = new IPEndPoint(IPAddress.Any, 0);
   udp.Connect(louip, lslport);

   Thread proc = new Thread(new ThreadStart(process)); 
   proc.Name = "data-thread";
   proc.IsBackground = true;
   proc.Start();
  }

  private static void process() {
   byte[] mreq = new byte[100];
   int seq = 1;

   for (;;) {
    // The sequence is sent big-endian: seq 258 gives the bytes 0, 0, 1, 2.
    mreq[0] = (byte) ((seq & 0xff000000) >> 24);
    mreq[1] = (byte) ((seq & 0x00ff0000) >> 16);
    mreq[2] = (byte) ((seq & 0x0000ff00) >> 8);
    mreq[3] = (byte) (seq & 0x000000ff);

    try {
     int rc = udp.Send(mreq, 4);

     // Blocks until a reply arrives; a send or receive error is logged and the loop continues
     // after the sleep.
     byte[] res = udp.Receive(ref ep);
     int rseq = GetSeq(res);

     // seq is never incremented, so the next poll repeats the last sequence number the reply
     // returned.
     if (seq != rseq) {
      seq = rseq;
     }
    } catch (Exception ex) {
		   AppLogs.Logs.Write(ex);
    }
    Thread.Sleep(1000);
   } 
  }

   /// <summary>
   /// Reverses the big-endian encoding. A reply shorter than four bytes throws, and the loop logs
   /// the exception.
   /// </summary>
   private static int GetSeq(byte[] d) {
    int seq = 0;

    seq += (d[0] << 24);
    seq += (d[1] << 16);
    seq += (d[2] <<  8);
    seq +=  d[3];

    return seq;
   }
 }
}
