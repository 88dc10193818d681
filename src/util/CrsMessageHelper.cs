/*
 * Builds and parses messages shaped "[code]text". createCrsMessage writes that shape, blanking a
 * null code or one containing a bracket; getMessageCode and getMessageText split it back at the
 * first '[' and first ']', treating the whole string as text when isWellFormed finds no '[' before
 * ']'. setMessagesOnRateResponse replaces a response's messages with the caller's notifications,
 * then the response's existing messages, then any debug messages.
 */
namespace com.priravik.rate.util
{
	
	using System;
	
	using ArrayList			    = java.util.ArrayList;
	
	public class CrsMessageHelper
	{
		
		public static System.String getMessageCode(System.String crsMessage)
		{
			
			if (crsMessage == null)
				return "";
		  
		    System.String crsMessageCode = "";
			int openSq = crsMessage.IndexOf('[');
			int closedSq = crsMessage.IndexOf(']');
			if (isWellFormed(crsMessage))
				crsMessageCode = crsMessage.Substring(openSq + 1, closedSq - openSq - 1).Trim();
			return crsMessageCode;
		}
		
		public static System.String getMessageText(System.String crsMessage)
		{
			if (crsMessage == null)
				return "";
				
			System.String crsMessageText = "";
			int closedSq = crsMessage.IndexOf(']');
			if (!isWellFormed(crsMessage))
				closedSq = - 1;
			crsMessageText = crsMessage.Substring(closedSq + 1).Trim();
			return crsMessageText;
		}
		
		public static System.String createCrsMessage(System.String code, System.String message)
		{			
			// A bracket in the code would let the first ']' fall inside it when parsed, so such
			// codes are dropped.
			if (code == null || Text.stringContains(code, "]") || Text.stringContains(code, "["))
				code = "";
			if (message == null)
				message = "";
		    System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("[");
			str.Append(code);
			str.Append("]");
			str.Append(message);
			return str.ToString();
		}
		
		private static bool isWellFormed(System.String crsMessage)
		{
			int openSq = crsMessage.IndexOf('[');
			int closedSq = crsMessage.IndexOf(']');
			if (openSq != - 1 && closedSq != - 1 && openSq < closedSq)
				return true;
			return false;
		}

		public static void  setMessagesOnRateResponse(RateResponse response, ArrayList notifications, ArrayList debugNotifications)
		{
			// pick up the worked upon messages
			System.String[] a_oldmsgs = response.getMessages();
			if (a_oldmsgs != null && a_oldmsgs.Length > 0)
			{
				for (int i = 0; i < a_oldmsgs.Length; i++)
				{
					notifications.add(a_oldmsgs[i]);
				}
			}
			
			// pick up debuginfo messages which may have been added by PriraVikAPI
			// class
			if (debugNotifications != null)
				notifications.addAll(debugNotifications);
			
			// set the new messages on response
			response.setMessages((System.String[]) notifications.toArray(new System.String[0]));
		}
	}
}
