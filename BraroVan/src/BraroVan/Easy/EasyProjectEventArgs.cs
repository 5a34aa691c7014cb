/*
 * Event arguments that carry a single string payload for project events.
 */
using System;

namespace BraroVan.Easy
{
    public class EasyProjectEventArgs : System.EventArgs
    {
        public string data { get; set; }
    }
}
