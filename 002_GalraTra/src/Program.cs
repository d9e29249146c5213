/*
 * Runs the Windows Forms app with BRIRAVAN_ControlInit as main form, unless another process from
 * the same executable path is already running.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace GalraTra{
	static class Program{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( string[] args ){
			//Single instance detector
			if ( AnotherInstanceExists() )
				return;

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault( false );
				Application.Run( new BRIRAVAN_ControlInit() );
		}

		public static bool AnotherInstanceExists(){
			Process current = Process.GetCurrentProcess();

			foreach ( Process process in Process.GetProcessesByName( current.ProcessName ) ) {
				// Matching the full executable path lets copies in other folders start; the Id
				// check skips this process, which the name lookup also returns.
				if ( process.MainModule.FileName == current.MainModule.FileName && process.Id != current.Id )
					return true;
			}
			return false;
		}

	}
}
