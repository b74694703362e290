/*
 * Event arguments that carry a single string in a public, writable field.
 */
using System;

namespace AlreRen.BatchGenealogy.Client
{
    public class StringEventsArgs : EventArgs
    {
        public String String;
        public StringEventsArgs(String s)
        {
            this.String = s;
        }
    }
}
