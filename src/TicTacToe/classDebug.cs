/*
 * Writes debug text through Debug.Print, with a helper that formats an exception's message, source
 * and stack trace. The constructor publishes the latest instance in the static field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace TicTacToe
{
    public class classDebug
    {
        public static classDebug instance = null;

        public classDebug()
        {
            instance = this;
        }

        public void Print(string msg)
        {
            Debug.Print(msg);
        }

        public void Print_Exception(Exception e)
        {
            Print("\r\n"+e.Message+
                  "\r\nSource:"+e.Source+
                  "\r\nStackTrace: "+e.StackTrace);
        }
    }
}
