/*
 * Startup entry point that allows one running instance and picks number separators from the device
 * culture before opening frmGiris. A named mutex is created through the native coredll.dll API,
 * and its last-error code tells whether another process already holds that name. If one does, a
 * message is shown and Main returns without starting a form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TorbeLix
{
    static class Program
    {

   
         public const int NATIVE_ERROR_ALREADY_EXISTS = 183; 

         [DllImport("coredll.dll", SetLastError=true)] 
         public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);  

         [DllImport("coredll.dll", SetLastError=true)] 
         public static extern bool ReleaseMutex(IntPtr hMutex); 

        public static bool programCalisiyormu;
             
        [MTAThread]
         static void Main()
         {
             if(IsInstanceRunning())
             {
                 MessageBox.Show("Program zaten çalışıyor...");
                 programCalisiyormu = true;
                 Application.Exit();
                 return;
             }

             regionalSettingsAyarlari();
             
             Application.Run(new frmGiris());          
         }
         
         public static bool IsInstanceRunning()
         {
             // CreateMutex still returns a handle when the name exists, so only the last-error
             // code can tell a second instance apart.
             IntPtr m_hMutex = CreateMutex(IntPtr.Zero, true, "ApplicationName"); 
             if(m_hMutex == IntPtr.Zero)  
             	 throw new ApplicationException("Failure creating mutex: " + Marshal.GetLastWin32Error().ToString("X"));  
             if(Marshal.GetLastWin32Error() == NATIVE_ERROR_ALREADY_EXISTS)
                 return true;
             
             return false;
         }



         private static void regionalSettingsAyarlari()
         {
             try
             {
                 float f = 0.5f;
                 string str = "0.50";
                 // float.Parse uses the current culture: with a dot decimal "0.50" gives 0.5,
                 // otherwise it parses differently or throws. On a throw the catch leaves both
                 // fields unchanged.
                 if (float.Parse(str) == f)
                 {                    
                     frmGiris.clsDecimalDegeri = ".";
                     frmGiris.clsSeparatorDegeri = ",";
                 }
                 else
                 {
                     frmGiris.clsDecimalDegeri = ",";
                     frmGiris.clsSeparatorDegeri = ".";
                 }
             }

             catch { }
         }
    }
}
