/*
 * Starts the given file, program or URI through Process.Start.
 */
using System;
using System.Diagnostics;

namespace BraroVan
{
    class ProcessStarter
    {
        public static void Open(String URI)
        {
            Process.Start(URI);
        }
    }
}
