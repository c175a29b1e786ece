/*
 * Appends timestamped, level-tagged lines to a text file in the temp directory, using a named
 * global mutex so that processes sharing the file write one at a time. Init must run first: it
 * sets the file name from the project name, creates the mutex with full rights for everyone, and
 * empties the file if it has grown too large. Until Init runs, the mutex is null and every log
 * call returns without writing.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

#pragma warning disable CS0162
namespace renriTia {
    class Logger {
        const int maxSizeKB = 128;
        static String projectName = "";
        static String fileName = "AddinLog.txt";

        static Mutex mutexFileAccess;

        static Logger() { }

        public static void Init(String projName) {
            projectName = projName;
            fileName = projectName + "AddinLog.txt";
            // The Global\ prefix makes the mutex visible across sessions. The everyone rule lets
            // processes under other accounts open it.
            mutexFileAccess = new Mutex(false, @"Global\" + projectName + "Addin");
            var identity = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var mra = new MutexAccessRule(identity, MutexRights.FullControl, AccessControlType.Allow);
            var mSec = new System.Security.AccessControl.MutexSecurity();
            mSec.AddAccessRule(mra);
            try {
                mutexFileAccess.SetAccessControl(mSec);
            }
            catch (PlatformNotSupportedException) {
                // Mono has no mutex ACLs; the rights are only needed on Windows.
            }


            FileInfo fi = new FileInfo(Path.GetTempPath() + "\\" + fileName);
            // Integer division: 131072 bytes gives 128, which is not over the limit, so the file
            // is kept; 132096 gives 129, so it is emptied. This check runs only in Init.
            if (fi.Exists && (fi.Length / 1024) > maxSizeKB) {
                File.WriteAllText(Path.GetTempPath() + "\\" + fileName, String.Empty);
            }
        }


        public static void Error(String str) {
            Logger.log(str, "ERROR");
        }

        public static void Warning(String str) {
            Logger.log(str, "WARNING");
        }

        public static void Verbose(String str) {
            Logger.log(str, "INFO");
        }

        static private void log(String str, String prefix) {
            if (mutexFileAccess == null)
                return;

            var lockTaken = false;

            try {
                try {
                    // Waits up to five seconds. The timeout exception is swallowed by the outer
                    // catch, so the line is dropped.
                    lockTaken = mutexFileAccess.WaitOne(5000, false);
                    if (!lockTaken) {
                        throw new TimeoutException("Timeout waiting for exclusive access");
                    }
                }
                catch (AbandonedMutexException){    
                    // An abandoned mutex still passes ownership to this thread, so it must be
                    // released below.
                    lockTaken = true;
                }

                String filename = Path.GetTempPath() + "\\" + fileName;
                File.AppendAllText(filename, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": " + prefix + " " + str + "\r\n");
            }
            catch (Exception) {
            }
            finally {
                // Releases only when owned, because ReleaseMutex throws on a mutex this thread
                // does not hold.
                if (lockTaken) {
                    mutexFileAccess.ReleaseMutex();
                }
            }
        }






    }
}
#pragma warning restore CS0162
