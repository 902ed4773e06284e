/*
 * Lists running processes and lets the user kill one or restart the GPSAktarma helper. Fill loads
 * ProcessEnumerator results into list_ and copies each ExeName into procList in the same order.
 * That shared order lets a list box index select the matching entry in list_. Closing empties
 * list_ and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolHelpApi;
using System.IO;
using System.Diagnostics;

namespace TorbeLix
{
    public partial class frmTaskManager : Form
    {
        public frmTaskManager()
        {
            InitializeComponent();
            list_ = new List<ProcEntry>();
            Fill();
        }

        /// <summary>
        /// The list box is rebuilt only when Enumerate returns true; otherwise it keeps its
        /// previous items.
        /// </summary>
        private void Fill()
        {
            if (ProcessEnumerator.Enumerate(ref list_))
            {
                procList.Items.Clear();

                for (int i = 0; i < list_.Count; i++)
                    procList.Items.Add(list_[i].ExeName);
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            Fill();
        }

        private void btKill_Click(object sender, EventArgs e)
        {
            if (procList.SelectedIndex == -1)
                return;

            // Relies on procList and list_ still matching index for index since the last Fill; the
            // list is refreshed after every kill attempt.
            if (!ProcessEnumerator.KillProcess(list_[procList.SelectedIndex].ID))
                MessageBox.Show("Cannot Kill that process");
            Fill();
        }

        private List<ProcEntry> list_ = null;

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            list_.Clear();

            list_ = null;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only when the helper exe is present on disk. If a process named GPSAKTARMA.EXE (any
        /// case) is running, the last matching PID is killed and the exe is restarted with
        /// "-goster". If no such process is found, nothing is started.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (File.Exists(@"\Program Files\TorbeLix\GPSAktarma.exe"))
            {
                if (ProcessEnumerator.Enumerate(ref list_))
                {
                    if (ProcessEnumerator.Enumerate(ref list_))
                    {

                        bool varmi = false;
                        uint pid = 0;
                        for (int i = 0; i < list_.Count; i++)
                        {                            
                            if (list_[i].ExeName.ToUpper() == "GPSAKTARMA.EXE")
                            {
                                varmi = true;
                                pid = list_[i].ID;
                            }
                        }

                        if (varmi == true)
                        {
                            Process proc = Process.GetProcessById((int)pid);
                            proc.Kill();
                            Process myProc = new Process();
                            ProcessStartInfo myInfo = new ProcessStartInfo(@"\Program Files\TorbeLix\GPSAktarma.exe", "-goster");
                            myProc.StartInfo = myInfo;
                            myProc.Start();
                        }
                    }
                }
                Fill();
            }
            else
            {
                
            }
        }
    }
}
