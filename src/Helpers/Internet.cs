namespace AppManager.Helpers
{
    using System;
    using System.Net;

    internal class Internet
    {
        /// <summary>
        /// Tells whether the internet is reachable: one well-known host must answer over HTTP
        /// within 3 seconds.
        /// </summary>
        public static bool IsOK()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.google.com/");
                request.Timeout = 3000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Switches the connection off when it is on and on when it is off. Cmd does not wait, so
        /// IsOK() right after the call still tells the old state.
        /// </summary>
        public static void Turn()
        {
            Main.Cmd(IsOK() ? "ipconfig /release" : "ipconfig /renew");
        }
    }
}
