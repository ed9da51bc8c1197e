using System;
using System.Diagnostics;

namespace Clock.Util
{
    public class ExternalProgram
    {
        // Runs the program and waits for it; throws when it exits with an error.
        public static void Run(string program, params string[] arguments)
        {
            Process p = Process.Start(program, arguments);
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new Exception(program + " exited with " + p.ExitCode);
        }
    }
}
