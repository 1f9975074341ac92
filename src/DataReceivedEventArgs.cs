/*
 * Carries one piece of text as an event argument.
 */
using System;

namespace glitchUI
{
   public class DataReceivedEventArgs : EventArgs
   {
      public string Text;

      public  DataReceivedEventArgs(string text)
      {
         Text = text;
      }
   }
}
