/*
 * Downloads a portfolio as a string through Core.CWC and writes it to MyPortfolio.pfl in the
 * user's folder under Core.LoginManager.AllUsersPath, overwriting any earlier copy. Downloadurl
 * logs any exception and returns an empty string. On an empty result, whether from a failure or
 * from empty content, Process returns without writing the file.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using AppLogs;



namespace Prog
{
	public class MyPortfolioDownload
	{
        public MyPortfolioDownload()
        {
        

        }
        public static void MyPortfolioDwd()
        {
        }

        private static void Process(string profilepath)
        {

           
  	    string fd="" ;

            fd = Downloadurl(profilepath);

 	     if (fd == "")
      		    return;    

	     string  dwdfilename=Core.LoginManager.AllUsersPath+"\\"+Core.LoginManager.UserName+"\\MyPortfolio.pfl";

 	    using(StreamWriter sw1 = new StreamWriter(dwdfilename,false))
           	{
              	  sw1.Write(fd);
             
	    	}
        }

     
	  private  int GetToken(string p)
  	  {
           	// Null or empty text gives 0 without a lookup; otherwise the lookup uses the fixed
           	// arguments 1 and "1".
           	if (string.IsNullOrEmpty(p))
                  		return 0;


            	return Symbols.Symbols.Token(1,p,"1");


  	  }

        
        private static string  Downloadurl(string profilepath)
         {

           Core.CWC webdld=new Core.CWC();
	   string    rvalue=""; 
             try
              {    


              rvalue=webdld.DownloadString(profilepath);

              }

                catch(Exception ex)
              {
                  rvalue="";
                  AppLogs.Logs.Write(ex);
               }


              return rvalue;


        }
   }

}
