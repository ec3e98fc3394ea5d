/*
 * Sends a bug report by opening a mailto link. sendBugReport formats the throwable as a type and
 * message line plus one line per stack frame, and appends that to the default text. The subject
 * and body are percent-encoded into a mailto URL. truncateBody then shortens the body so the whole
 * URL stays within MAX_MAILTO_URL_LENGTH. The finished URL goes to Process.Start, so nothing is
 * sent until the user acts in the mail program that opens.
 */
#region Using Directives

using System;

using System.Diagnostics;
using System.Reflection;

using genrap.ui.appLogic.intf;
using ocean.common;

#endregion

namespace genrap.ui.host.dotnet.mail {
    public class MailSenderImpl : MailSender {
      /// <summary>
      /// Upper bound on the full URL length: prefix, address, subject and encoded body together.
      /// </summary>
      const int MAX_MAILTO_URL_LENGTH = 2000;

      void sendMail(String address,
				    		String subject,
								String body) {
		    String mailUrl = "";
				mailUrl += "mailto:";
				mailUrl += address;
				mailUrl += "?subject=";
				mailUrl += encodeMailTo(subject);
				mailUrl += "&body=";
				// mailUrl.Length at this point counts everything before the body. For example, a
				// 40-character prefix leaves 1960 characters for the encoded body. The address is
				// appended without encoding.
				mailUrl += truncateBody(encodeMailTo(body), mailUrl.Length);
				sendMail(mailUrl);
		  }

      String truncateBody(String body,
      										int restLength) {
          if (body.Length + restLength > MAX_MAILTO_URL_LENGTH) {
               
          	 // Example: a 2500-character encoded body with restLength 40 is first cut to its first
          	 // 1960 characters.
          	 String truncated = body.Substring(0, MAX_MAILTO_URL_LENGTH -
											restLength);
           	 // Cuts back to the last encoded newline so no %XX escape or line is split; without
           	 // one, only an escape cut off at the end is dropped.
           	 int lastId = truncated.LastIndexOf("%0A");
           	 if (lastId < 0) {
           	     lastId = truncated.LastIndexOf('%');
           	     // Example: a cut ending in "%4" has its last '%' at Length-2, which is not below
           	     // Length-2, so the cut moves back to that '%'. A cut ending in "%41" is a
           	     // complete escape and stays whole.
           	     if (lastId < 0 || lastId < truncated.Length - 2) {
           	         lastId = truncated.Length;
           	     }
           	 }
           	 truncated = truncated.Substring(0, lastId);
              
             return truncated;
          }
          return body;
      }

      void sendMail(String mailUrl) {

        // The whole mailto URL is handed to Process.Start, which opens it with the system handler
        // for mailto links.
        Process.Start(mailUrl);
      }

      String createBody(String defaultBody,
                       	String stackTrace) {

         return defaultBody + "\n" + stackTrace;
      }

      public void sendBugReport(String address,
                               	String subject,
                               	String defaultBody,
                               	java.lang.Throwable throwable) {
          String stackTrace = tryGetStackTrace(throwable);

          String body = createBody(defaultBody,
                                   (stackTrace != null) ? stackTrace : "");

          sendMail(address, subject, body);
      }

      String tryGetStackTrace(java.lang.Throwable throwable) {
 
          // Passing true asks for file and line information, which getMethodDesc reads from each
          // frame.
          StackTrace stackTrace = new StackTrace(throwable, true);
 
          StringBuild stringBuild = new StringBuild();
          // The first line is "Type: message"; the loop then adds one line for each frame, in
          // frame order.
          stringBuild.append(throwable.GetType().ToString() + ": ");
          stringBuild.append(throwable.Message);
          stringBuild.append("\n");
          for (int i = 0;i < stackTrace.FrameCount;i++) {
              StackFrame stackFrame = stackTrace.GetFrame(i);
 
              stringBuild.append(getMethodDesc(stackFrame));
              stringBuild.append("\n");
          }
 
          return stringBuild.dispose();
      }

      String getMethodDesc(StackFrame frame) {
     
          MethodBase method = frame.GetMethod();
          
          StringBuild stringBuild = new StringBuild();
					stringBuild.append("- ");
          
          if (method == null) {
              stringBuild.append("Unknown method");
          } else {
              // Each frame becomes a line such as "- Namespace.Type.Method:42". GetFileLineNumber
              // gives 0 when no line information is available.
              stringBuild.append(method.DeclaringType.FullName +
                                 "." +
                                 method.Name +
                                 ":" +
                                 frame.GetFileLineNumber());
          }
      
          return stringBuild.dispose();
      }

			String encodeMailTo(String s) {
				
				StringBuild stringBuild = new StringBuild();
				for (int i=0; i<s.Length; i++) {
					char c = s.ToCharArray()[i];
					// Letters and digits are copied as they are; every other character becomes '%'
					// plus two or more uppercase hex digits. For example, a space becomes "%20"
					// and '\n' becomes "%0A", which is the marker truncateBody looks for.
					if (Char.IsLetterOrDigit(c)) {
						stringBuild.append(c);
					} else {
						String hexChar = "" + ((int) c).ToString("X2");
						stringBuild.append("%" + hexChar);
					}
					
				}
				return stringBuild.dispose();
      }

    }
}
