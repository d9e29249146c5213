using System.Threading;
using System.Windows.Forms;

namespace GalraTra{
	/// <summary>
	/// Message class with progress, that allow show message box exclusive.
	/// </summary>
	public class MessageWait{
		/// <summary>
		/// Counts 100 ms ticks of the wait thread. When it reaches 0 the indicator is forced on; -1
		/// (the start value) never reaches 0, so the timeout stays off.
		/// </summary>
		static int WaitTimer = -1;
		/// <summary>
		/// These flags are static, so every MessageWait instance drives the same indicator state.
		/// </summary>
		static bool _show = false;
		static bool _close = false;

		public MessageWait(){
			// Each new instance starts another background thread with its own WaitForm. All of
			// them read the shared static flags.
			Thread T = new Thread( MessageWait_Thread );
			T.IsBackground = true;
			T.Start();
		}

		public bool Visible {
			get { return _show; }
			set { _show = value; }
		}

		/// <summary>
		/// Show MessageBox
		/// </summary>
		public DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon ) {
			// Hide the wait indicator while the message box is open, then restore whatever state
			// it had before, so the box is never covered by it.
			DialogResult dr;
			bool Old_Show = _show;
			_show = false;
			dr = MessageBox.Show( text , caption , buttons , icon );
			_show = Old_Show;
			return dr;
		}

		/// <summary>
		/// Show wait
		/// </summary>
		public void ShowWait() {
			_show = true;
		}

		/// <summary>
		/// Hide wait
		/// </summary>
		public void HideWait() {
			_show = false;
		}

		/// <summary>
		/// Close wait
		/// </summary>
		public void Close() {
			_close = true;
		}

		/// <summary>
		/// Set time out to show wait.
		/// </summary>
		public void TimeOut( int time ) {
			// Time is in 100 ms ticks. For example, 30 shows the indicator after about 3 seconds
			// even if ShowWait is never called.
			WaitTimer = time;
		}

		/// <summary>
		/// Wait thread
		/// </summary>
		static void MessageWait_Thread() {
			WaitForm showWait = new WaitForm();

			do {
				if ( _show || WaitTimer == 0 )
					showWait.TurnOn();
				else
					showWait.TurnOff();

				if ( WaitTimer > 0 )
					WaitTimer--;

				Thread.Sleep( 100 );
			}
			while ( !_close );

			// Turn the indicator off and give it 500 ms before the form is closed.
			showWait.TurnOff();
			Thread.Sleep( 500 );

			showWait.Close();
		}
	}
}
