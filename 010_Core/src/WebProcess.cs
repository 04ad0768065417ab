/*
 * Sends HTTP GET requests to the authentication service and to arbitrary URLs, and returns the
 * response body, or an empty string on failure. Login, password change, logout and heartbeat each
 * pass a one-letter request type to ProcessReq. ProcessReq joins the user name, password, type,
 * product with version, and public IP using '^', encodes the result as letters and puts it in the
 * query string. The last exception from any request is kept in a shared static field exposed
 * through Errors.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Core;

namespace Core
{
	public class WebProcess
	{
		/// <summary>
		/// Last exception from either ProcessReq overload; a later successful call does not clear
		/// it.
		/// </summary>
		private static Exception err;
		
		public WebProcess()
		{
		}

		public static string Login(string UserName,string password)
		{
			return  ProcessReq('T',UserName, password,"");
		}

		public static string Changepassword(string NewPassword)
		{
			return  ProcessReq('C',LoginManager.UserName, NewPassword,"");
		}

		public static string Logout()
		{
			// When OMS is valid, logout goes through TradeFactory and no HTTP request is sent.
			if (LoginManager.IsOMSValid)
			{
				TradeFactory.Logout ();
				return string.Empty;
			}
			return  ProcessReq('X',LoginManager.UserName, LoginManager.TempNewPassword,LoginManager.CurrentPubIP);
		}

		public static string SendHeartbeat()
		{
			
			return  ProcessReq('H',LoginManager.UserName, LoginManager.TempNewPassword,LoginManager.CurrentPubIP);
		}
		
		public static string GetMessage(string url)
		{
			return ProcessReq(url);
			
		}
		
		public static string GetData(string url)
		{
			return ProcessReq(url);
		}

		private static string ProcessReq(char authType,string userName,string password,string Pub)
		{
			// The field order is user, password, type, product plus version, and public IP, each
			// joined by '^'; login and password change send an empty IP.
			string str2Encode = string.Concat (
				userName,
				"\u005e",
				password,
				"\u005e",
				authType,
				"\u005e",
				LoginManager.SystemProduct,
				LoginManager.Version,
				"\u005e",
				Pub);
			string strEncode	= Encode(str2Encode);
			string url			= string.Concat ("http://",LoginManager.AuthenticationIP,"/Authentication.aspx?a=", strEncode);
			string Content	    = "";
			CWC myWebClient	= new CWC();
			myWebClient.RequestTimeout = 40000;
			try
			{
				Content = myWebClient.DownloadString(new Uri(url));
			}
			catch(Exception ex)
			{
				Content = "";
				err = ex;
			}
			finally
			{
				if (myWebClient != null) myWebClient.Dispose ();
			}
			return Content;
		}

		private static string ProcessReq(string url)
		{
			string Content	    = "";
			CWC myWebClient	= new CWC();
			myWebClient.RequestTimeout = 40000;
			
			try
			{
				Content = myWebClient.DownloadString(new Uri(url));
			}
			catch(Exception ex)
			{
				Content = "";
				err = ex;
			}
			finally
			{
				if (myWebClient != null) myWebClient.Dispose ();
			}
			return Content;
		}

		#region	Prop
		public static Exception Errors
		{
			get
			{
				return err;
			}
		}
		#endregion

		#region	 Conversion
		/// <summary>
		/// Each char is cast to a byte, keeping only its low 8 bits, and split into two nibbles
		/// mapped to 'A'–'P'. Example: 'T' (0x54) becomes "FE". The output is twice the input
		/// length.
		/// </summary>
		private static string Encode(string stringToEncode)
		{
			var sb  = new System.Text.StringBuilder();
			string returnValue = "";
			for (int i = 0; i < stringToEncode.Length; i++)
			{
				int oneasc=(byte)stringToEncode[i];
				int first= (oneasc >> 4 ) & 0x0F;
				int sec=oneasc & 0x0F;
				returnValue += (char)(first + 'A');
				returnValue += (char)(sec + 'A');
			}
			return returnValue;
		}
		#endregion
	}
}
