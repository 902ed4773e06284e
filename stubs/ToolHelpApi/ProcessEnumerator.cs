// Stand-in for ToolHelpApi, the wrapper of the Windows CE ToolHelp calls (toolhelp.dll process
// snapshot, TerminateProcess) that the task manager uses. It hands on to
// System.Diagnostics.Process: Enumerate lists the running processes, KillProcess ends one.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ToolHelpApi
{
    /// One running process: its name and its process id.
    public class ProcEntry
    {
        public string ExeName;
        public uint ID;
    }

    public static class ProcessEnumerator
    {
        /// Fills the list with the running processes, replacing what it held. A process that ends
        /// while being read is left out.
        public static bool Enumerate(ref List<ProcEntry> list)
        {
            list.Clear();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    list.Add(new ProcEntry { ExeName = p.ProcessName, ID = (uint)p.Id });
                }
                catch (InvalidOperationException)
                {
                }
            }
            return true;
        }

        /// Ends the process with this id; false when there is none or it cannot be ended.
        public static bool KillProcess(uint id)
        {
            try
            {
                Process.GetProcessById((int)id).Kill();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
