/*
 * Declares a helper that derives from HelperBase with an empty Execute method, so calling it
 * returns at once and starts no thread or work.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using System.Threading;

namespace EvoAI.Classes.Helpers
{
    public class HelperMT4TesterLauncher : HelperBase 
    {
        /************* CLASS VARIABLES *************/
        private Thread _thread;
        /************* CUSTOM METHODS *************/

        public void Execute()
        {
        }

    }
}
