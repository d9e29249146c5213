/*
 * Shows a measured reading and lets the user set a requested value and a requested slope on two
 * VIO sources, which receive them through SetReqValue. After Reset, Add is called three times. The
 * first VIO only feeds the large measured label, the second becomes vioValue and the third becomes
 * vioSlope. Each source is subscribed so that its change events refresh the matching group box on
 * the UI thread through Invoke. Requests wait in TempReqValue and TempReqSlope until Send, Enter
 * with auto-send on, the trackbar or a shortcut button pushes them. The trackbar range is held in
 * BarMinimum, BarMaximum and BarValue, and only BarReload applies it to the control.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

using BRIRAVAN.Misc;

namespace BRIRAVAN.Panels
{
	/// <summary>
	/// Zawiera kontrolki zbiorcze i przyciski
	/// </summary>
	[Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner))]
	public class AdvancedSupplyPanel : MainPanel
	{
		/// <summary>
		/// Zdarzenie wywoływane w momencie zmiany chcianej wartości
		/// </summary>
		public event EventHandler ReqValue_Changed = delegate { };

		/// <summary>
		/// Zdarzenie wywoływane w momencie zmiany chcianego nachylenia
		/// </summary>
		public event EventHandler ReqSlope_Changed = delegate { };

		/// <summary>
		/// Pole pomocnicze przechowujące chcianą wartość
		/// </summary>
		private double TempReqValue;
		/// <summary>
		/// Pole pomocnicze przechowujące chcianą wartość nachylenia
		/// </summary>
		private double TempReqSlope;

		/// <summary>
		/// Obiekt przechowujący podstwowe wartości (napięcia/prądu)
		/// </summary>
		private VIO vioValue;
		/// <summary>
		/// Obiekt przechowujący podstwowe wartości nachylenia (napięcia/prądu)
		/// </summary>
		private VIO vioSlope;

		/// <summary>
		/// Menadżer zasobów wielojęzycznych
		/// </summary>
		private ResourceManager res_man;
		/// <summary>
		/// Informacji o kulturze języka
		/// </summary>
		private CultureInfo cul;

		/// <summary>
		/// Wartość osi
		/// </summary>
		private double BarValue;
		/// <summary>
		/// Wartość minimum osi
		/// </summary>
		private double BarMinimum;
		/// <summary>
		/// Wartość maksimum osi
		/// </summary>
		private double BarMaximum;

		/// <summary>
		/// Zmienna projektanta. 
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Panel p_main;
		private GroupBox gb_Value;
		private Label l_UnitValue;
		private Button b_ReqValueMax;
		private Button b_BarMin;
		private Button b_BarMax;
		private Label l_BarMin;
		private Label l_BarMax;
		private TextBox tb_BarMin;
		private TextBox tb_BarMax;
		private TextBox tb_ReqValue;
		private Label l_ActValue;
		/// <summary>
		/// Vertical trackbar whose integer positions are values converted by cVal.F32toD at
		/// vioValue.Dot; only BarReload sets its range and position.
		/// </summary>
		private TrackBar Bar;
		private GroupBox gb_Slope;
		private Button b_InfinSlope;
		private TextBox tb_ReqSlope;
		private Label l_ActSlope;
		private Panel panel1;
		private Button b_Send;
		private CheckBox cb_AutoSend;
		private Label l_MeasValue;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public AdvancedSupplyPanel()
		{
			// The controls must exist before Reset runs, because Reset disables gb_Value, gb_Slope
			// and b_Send.
			InitializeComponent();
			Reset();

			// Ugly hack
			this.Height -= 1;
			// Together with the decrement above, this changes the height by one pixel and back,
			// which raises a resize while leaving the final size unchanged.
			this.Height += 1;
		}

		/// <summary>
		/// Reset do wartośći domyślnych
		/// </summary>
		public override void Reset()
		{
			// Gives vioValue and vioSlope non-null objects until SetValue_Update and
			// SetSlope_Update replace them with the sources passed to Add.
			vioValue = new VIO();
			vioSlope = new VIO();

			// With the counter at zero, the next Add calls bind the measured value, the set value
			// and the slope again, starting from the first role.
			cntln = 0;
			TempReqValue = 0;
			TempReqSlope = 0;

			// Both groups and Send stay disabled until an added source reports Ready.
			gb_Value.Enabled = false;
			gb_Slope.Enabled = false;
			b_Send.Enabled = false;
		}

		/// <summary>
		/// Ustawia kolory panelu
		/// </summary>
		/// <param name="cs">Obiekt z kolorami</param>
		public override void SetColorsPanel(ColorsScheme cs)
		{
			panel1.BackColor = cs.ColorBackPanel;
			gb_Slope.BackColor = cs.ColorFrontPanel;
			gb_Value.BackColor = cs.ColorFrontPanel;
			base.SetColorsPanel(cs);
		}

		/// <summary>
		/// Ustawia parametry panelu
		/// </summary>
		/// <param name="str">Łańcuch z zawartymi parametrami</param>
		public override void SetParam(string str)
		{
			// The whole string also goes to the base class. Only the field at index 5 matters
			// here: "a;b;c;d;e;AutoSend" checks auto-send, while a missing sixth field or any
			// other text, such as "ManualSend", unchecks it.
			base.SetParam(str);
			string[] temp = str.Split(';');
			if (temp.Length > 5)
				if (temp[5] == "AutoSend")
				{
					cb_AutoSend.CheckState = System.Windows.Forms.CheckState.Checked;
					return;
				}

			cb_AutoSend.CheckState = System.Windows.Forms.CheckState.Unchecked;
		}

		/// <summary>
		/// Zwraca łańcuch zawierający parametry panelu
		/// </summary>
		/// <returns>Łańcuch z parametrami</returns>
		public override string GetParam()
		{
			// For SetParam to find the flag at index 5, the base string must hold exactly five
			// ';'-separated fields.
			string str = base.GetParam();

			if (cb_AutoSend.CheckState == System.Windows.Forms.CheckState.Checked)
				str += ";" + "AutoSend";
			else
				str += ";" + "ManualSend";

			return str;
		}

		/// <summary>
		/// Keeps the resource manager and culture for later error boxes and relabels six controls.
		/// A lookup that throws leaves a "?Key" text and makes the result false, but the remaining
		/// labels are still tried.
		/// </summary>
		public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
		{
			bool ret = true;
			res_man = resManager;
			cul = culInfo;

			try { l_BarMax.Text = res_man.GetString("Maximum", cul); }
			catch { l_BarMax.Text = "?Maximum"; ret = false; }

			try { l_BarMin.Text = res_man.GetString("Minimum", cul); }
			catch { l_BarMin.Text = "?Minimum"; ret = false; }

			try { b_ReqValueMax.Text = res_man.GetString("Set_maximum", cul); }
			catch { b_ReqValueMax.Text = "?Set_maximum"; ret = false; }

			try { b_InfinSlope.Text = res_man.GetString("Infinity", cul); }
			catch { b_InfinSlope.Text = "?Infinity"; ret = false; }

			try { cb_AutoSend.Text = res_man.GetString("Auto_sending", cul); }
			catch { cb_AutoSend.Text = "?Auto_sending"; ret = false; }

			try { b_Send.Text = res_man.GetString("Send", cul); }
			catch { b_Send.Text = "?Send"; ret = false; }

			return ret;
		}

		/// <summary>
		/// Clamps the stored limits and position and applies them to the trackbar as integers
		/// through cVal.F32toD. A minimum above the maximum is lowered to the maximum, and a
		/// BarValue outside the range snaps to the nearer end.
		/// </summary>
		private void BarReload()
		{
			if (BarMinimum > BarMaximum)
				BarMinimum = BarMaximum;

			Bar.Minimum = cVal.F32toD((float)BarMinimum, vioValue.Dot);
			Bar.Maximum = cVal.F32toD((float)BarMaximum, vioValue.Dot);

			if (BarValue > BarMaximum)
				Bar.Value = Bar.Maximum;
			else if (BarValue < BarMinimum)
				Bar.Value = Bar.Minimum;
			else
				Bar.Value = cVal.F32toD((float)BarValue, vioValue.Dot);

			// The steps are a tenth and a hundredth of the integer span. A span of 2000 gives
			// LargeChange 200, SmallChange 20 and a tick every 200, and a span under 100 gives
			// SmallChange 0 through integer division.
			Bar.LargeChange = (Bar.Maximum - Bar.Minimum) / 10;
			Bar.SmallChange = (Bar.Maximum - Bar.Minimum) / 100;
			Bar.TickFrequency = Bar.LargeChange;
		}

		/// <summary>
		/// Restores the upper limit to the source maximum and shows it in its box before the range
		/// is reapplied.
		/// </summary>
		private void b_BarMax_Click(object sender, EventArgs e)
		{
			BarMaximum = vioValue.Max;
			tb_BarMax.Text = cVal.F32toSTR((float)BarMaximum, vioValue.Dot);
			BarReload();
		}

		private void b_BarMin_Click(object sender, EventArgs e)
		{
			BarMinimum = vioValue.Min;
			tb_BarMin.Text = cVal.F32toSTR((float)BarMinimum, vioValue.Dot);
			BarReload();
		}

		/// <summary>
		/// Both limit boxes share this handler. On Enter, both texts are parsed against vioValue
		/// and each failing box turns red, with one error box for both. The limits change only when
		/// both parse, and the bar is then placed at TempReqValue.
		/// </summary>
		private void tb_Bar_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool outOfRange = false;
			double valMin;
			double valMax;

			if (e.KeyChar == '\r')
			{
				if (VIO.StringToValue(tb_BarMax.Text, vioValue, out valMax))
				{
					tb_BarMax.BackColor = Color.White;
				}
				else
				{
					outOfRange = true;
					tb_BarMax.BackColor = Color.Red;
				}

				if (VIO.StringToValue(tb_BarMin.Text, vioValue, out valMin))
				{
					tb_BarMin.BackColor = Color.White;
				}
				else
				{
					outOfRange = true;
					tb_BarMin.BackColor = Color.Red;
				}

				if (outOfRange)
				{
					try
					{
						MessageBox.Show(
							res_man.GetString("Out_Of_Range", cul) + " " +
							"<" + cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
							cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					catch
					{
						MessageBox.Show(
							"?Out_Of_Range",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}

					return;
				}

				BarMinimum = valMin;
				BarMaximum = valMax;
				BarValue = TempReqValue;
				BarReload();
			}

			// Lets through digits, backspace, cVal.DotSymbol and minus. Anything else is marked
			// handled and dropped, including the Enter just processed.
			if (((e.KeyChar >= '0' && e.KeyChar <= '9') || // cyfry
				(e.KeyChar == (char)8) || // BackSP
				(e.KeyChar == cVal.DotSymbol) || // kropka
				(e.KeyChar == '-')) // minus
				)
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Maps the integer position back to a value with cVal.DtoF32. The source is updated on
		/// each scroll step only when auto-send is on; otherwise Send does it.
		/// </summary>
		private void Bar_Scroll(object sender, EventArgs e)
		{
			TempReqValue = cVal.DtoF32(Bar.Value, vioValue.Dot);
			tb_ReqValue.Text = VIO.ValueToString(vioValue, TempReqValue);

			if (cb_AutoSend.Checked)
				vioValue.SetReqValue(TempReqValue);
		}

		/// <summary>
		/// BarValue must be set before BarReload, or the bar stays at its old position.
		/// </summary>
		private void b_ReqValueToMax_Click(object sender, EventArgs e)
		{
			TempReqValue = vioValue.Max;
			tb_ReqValue.Text = VIO.ValueToString(vioValue, TempReqValue);
			BarValue = TempReqValue;
			BarReload();

			if (cb_AutoSend.Checked)
				vioValue.SetReqValue(TempReqValue);
		}

		/// <summary>
		/// KeyPress fires before the typed character reaches the box, so the parse sees the text as
		/// it was before this key. A valid text moves the bar at once, even without Enter.
		/// </summary>
		private void tb_ReqValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			double val;
			bool outOfRange = false;

			if (VIO.StringToValue(tb_ReqValue.Text, vioValue, out val))
			{
				TempReqValue = val;
				BarValue = TempReqValue;
				BarReload();
			}
			else
			{
				outOfRange = true;
			}

			// Enter either shows the range error or, with auto-send on, sends TempReqValue;
			// without auto-send the value waits for Send.
			if (e.KeyChar == '\r')
			{
				if (outOfRange)
				{
					try
					{
						MessageBox.Show(
							res_man.GetString("Out_Of_Range", cul) + " " +
							"<" + cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
							cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					catch
					{
						MessageBox.Show(
							"?Out_Of_Range",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				else if (cb_AutoSend.Checked)
				{
					vioValue.SetReqValue(TempReqValue);
				}
			}

			if (((e.KeyChar >= '0' && e.KeyChar <= '9') || // cyfry
				(e.KeyChar == (char)8) || // BackSP
				(e.KeyChar == cVal.DotSymbol) || // kropka
				(e.KeyChar == '-')) // minus
				)
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Uses the slope source maximum as the "infinity" request and sends it at once only when
		/// auto-send is on.
		/// </summary>
		private void b_InfinSlope_Click(object sender, EventArgs e)
		{
			TempReqSlope = vioSlope.Max;
			tb_ReqSlope.Text = VIO.ValueToString(vioSlope, TempReqSlope);

			if (cb_AutoSend.Checked)
				vioSlope.SetReqValue(TempReqSlope);
		}

		/// <summary>
		/// Same flow as the value box, but the slope has no trackbar, so only TempReqSlope and the
		/// source change.
		/// </summary>
		private void tb_ReqSlope_KeyPress(object sender, KeyPressEventArgs e)
		{
			double val;
			bool outOfRange = false;

			if (VIO.StringToValue(tb_ReqSlope.Text, vioSlope, out val))
				TempReqSlope = val;
			else
				outOfRange = true;

			if (e.KeyChar == '\r')
			{
				if (outOfRange)
				{
					try
					{
						MessageBox.Show(
							res_man.GetString("Out_Of_Range", cul) + " " +
							"<" + cVal.F32toSTR((float)vioSlope.Min, vioSlope.Dot) + ";" +
							cVal.F32toSTR((float)vioSlope.Max, vioSlope.Dot) + ">",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					catch
					{
						MessageBox.Show(
							"?Out_Of_Range",
							this.Text,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				else if (cb_AutoSend.Checked)
				{
					vioSlope.SetReqValue(TempReqSlope);
				}
			}

			if (((e.KeyChar >= '0' && e.KeyChar <= '9') || // cyfry
				(e.KeyChar == (char)8) || // BackSP
				(e.KeyChar == cVal.DotSymbol) || // kropka
				(e.KeyChar == '-')) // minus
				)
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Mouse presses and moves on the measured label and the bottom strip are forwarded to
		/// MainPanel's handlers, so those areas act like the base panel surface.
		/// </summary>
		private void Event_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.MainPanel_MouseDown(sender, e);
		}

		private void Event_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.MainPanel_Move(sender, e);
		}

		/// <summary>
		/// Shows the current reading at once, then follows each ActValue_Changed of the sender; the
		/// cast throws if the sender is not a VIO.
		/// </summary>
		public void MeasValue_Init(object sender, EventArgs e)
		{
			MeasValue_Update(sender, e);
			((VIO)sender).ActValue_Changed += new EventHandler(MeasValue_Update);
		}

		/// <summary>
		/// Number of items added since Reset.
		/// </summary>
		private int cntln;

		/// <summary>
		/// The section's items in order: measured value, set value, slope. A fourth is refused.
		/// </summary>
		public override bool Add(object sender)
		{
			// The position in the call sequence, not the object, picks the role. A fourth call
			// returns false and leaves cntln at 3.
			if (cntln == 0)
				MeasValue_Init(sender, EventArgs.Empty);
			else if (cntln == 1)
				SetValue_Init(sender, EventArgs.Empty);
			else if (cntln == 2)
				SetSlope_Init(sender, EventArgs.Empty);
			else
				return false;

			cntln++;
			return true;
		}

		private delegate void _MeasValue_Update(object sender, EventArgs e);

		/// <summary>
		/// When called off the UI thread, the call is repeated through Invoke with the same
		/// arguments, which waits for it, and this call then returns.
		/// </summary>
		public void MeasValue_Update(object sender, EventArgs e)
		{
			if (l_MeasValue.InvokeRequired)
			{
				l_MeasValue.Invoke(new _MeasValue_Update(MeasValue_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			// The unit is appended straight after the formatted number, with no space.
			l_MeasValue.Text = VIO.ValueToString(src, src._ActValue) + src.Unit;
		}

		/// <summary>
		/// SetValue_Update runs first, so vioValue is already this source when its events are
		/// hooked. Something_Changed later redoes the full setup, while the other two events
		/// refresh only the reading or the request.
		/// </summary>
		public void SetValue_Init(object sender, EventArgs e)
		{
			SetValue_Update(sender, e);
			VIO src = (VIO)sender;

			TempReqValue = src._ReqValue;

			src.ActValue_Changed += new EventHandler(ActValue_Update);
			src.ReqValue_Changed += new EventHandler(ReqValue_Update);
			src.Something_Changed += new EventHandler(SetValue_Update);
		}

		private delegate void _SetValue_Update(object sender, EventArgs e);

		public void SetValue_Update(object sender, EventArgs e)
		{
			if (gb_Value.InvokeRequired)
			{
				gb_Value.Invoke(new _SetValue_Update(SetValue_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			// From here on, every handler and button acts on this source.
			this.vioValue = src;

			gb_Value.Text = this.vioValue.Text;
			l_UnitValue.Text = this.vioValue.Unit;

			TempReqValue = this.vioValue._ReqValue;

			// Each full update resets the bar limits to the source's own Min and Max, replacing
			// limits typed into the limit boxes.
			BarMinimum = vioValue.Min;
			BarMaximum = vioValue.Max;
			BarValue = TempReqValue;

			// Max/Min
			tb_BarMax.Text = cVal.F32toSTR((float)BarMaximum, vioValue.Dot);
			tb_BarMin.Text = cVal.F32toSTR((float)BarMinimum, vioValue.Dot);
			// Akt
			l_ActValue.Text = VIO.ValueToString(this.vioValue, this.vioValue._ActValue) + this.vioValue.Unit;

			// Send is disabled only when vioSlope is also not Ready; until a slope is added,
			// vioSlope is the object created in Reset.
			if (!this.vioValue.Ready)
			{
				gb_Value.Enabled = false;

				tb_ReqValue.Text = "";
				tb_ReqValue.BackColor = Color.Gray;

				if (!this.vioSlope.Ready)
					b_Send.Enabled = false;
			}
			else
			{
				gb_Value.Enabled = true;

				tb_ReqValue.BackColor = Color.White;
				tb_ReqValue.Text = VIO.ValueToString(this.vioValue, TempReqValue);

				b_Send.Enabled = true;

				// BarReload is skipped while not Ready, so the trackbar keeps its previous range.
				BarReload();
			}
		}

		private delegate void _ActValue_Update(object sender, EventArgs e);

		public void ActValue_Update(object sender, EventArgs e)
		{
			if (l_ActValue.InvokeRequired)
			{
				l_ActValue.Invoke(new _ActValue_Update(ActValue_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			l_ActValue.Text = VIO.ValueToString(src, src._ActValue) + src.Unit;
		}

		public void ReqValue_Update(object sender, EventArgs e)
		{
			if (tb_ReqValue.InvokeRequired)
			{
				tb_ReqValue.Invoke(new EventHandler(ReqValue_Update), new object[] { sender, e });
				return;
			}

			// Reads vioValue rather than the sender, so the value comes from the source
			// SetValue_Update adopted last.
			TempReqValue = vioValue._ReqValue;
			tb_ReqValue.Text = cVal.F32toSTR((float)TempReqValue, vioValue.Dot);

			if (vioValue.Ready)
				tb_ReqValue.BackColor = Color.White;
			else
				tb_ReqValue.BackColor = Color.Gray;

			// Keeps the trackbar following requests changed at the source.
			BarValue = TempReqValue;
			BarReload();
		}

		public void SetSlope_Init(object sender, EventArgs e)
		{
			// As with the value group, SetSlope_Update adopts the source before its events are
			// hooked.
			SetSlope_Update(sender, e);
			VIO src = (VIO)sender;

			TempReqSlope = src._ReqValue;

			src.ActValue_Changed += new EventHandler(ActSlope_Update);
			src.ReqValue_Changed += new EventHandler(ReqSlope_Update);
			src.Something_Changed += new EventHandler(SetSlope_Update);
		}

		private delegate void _SetSlope_Update(object sender, EventArgs e);

		public void SetSlope_Update(object sender, EventArgs e)
		{
			if (gb_Slope.InvokeRequired)
			{
				gb_Slope.Invoke(new _SetSlope_Update(SetSlope_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			this.vioSlope = src;

			gb_Slope.Text = this.vioSlope.Text;
			TempReqSlope = this.vioSlope._ReqValue;
			// Akt
			l_ActSlope.Text =
				VIO.ValueToString(this.vioSlope, this.vioSlope._ActValue) + this.vioSlope.Unit;

			// An unready slope disables Send even when the value source is Ready, so whichever of
			// the two updates ran last decides b_Send.
			if (!this.vioSlope.Ready)
			{
				gb_Slope.Enabled = false;
				b_Send.Enabled = false;

				// The slope box keeps its old text while greyed.
				tb_ReqSlope.BackColor = Color.Gray;
			}
			else
			{
				gb_Slope.Enabled = true;

				tb_ReqSlope.BackColor = Color.White;
				tb_ReqSlope.Text = VIO.ValueToString(this.vioSlope, TempReqSlope);

				b_Send.Enabled = true;
			}
		}

		private delegate void _ActSlope_Update(object sender, EventArgs e);

		public void ActSlope_Update(object sender, EventArgs e)
		{
			if (l_ActSlope.InvokeRequired)
			{
				l_ActSlope.Invoke(new _ActSlope_Update(ActSlope_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			// Reads vioSlope rather than the sender; the two are the same object once
			// SetSlope_Update has run.
			l_ActSlope.Text = VIO.ValueToString(this.vioSlope, this.vioSlope._ActValue) + vioSlope.Unit;
		}

		public void ReqSlope_Update(object sender, EventArgs e)
		{
			if (tb_ReqSlope.InvokeRequired)
			{
				tb_ReqSlope.Invoke(new EventHandler(ReqSlope_Update), new object[] { sender, e });
				return;
			}

			VIO src = (VIO)sender;
			TempReqSlope = this.vioSlope._ReqValue;
			tb_ReqSlope.Text = VIO.ValueToString(vioSlope, TempReqSlope);

			if (this.vioSlope.Ready)
				tb_ReqSlope.BackColor = Color.White;
			else
				tb_ReqSlope.BackColor = Color.Gray;
		}

		/// <summary>
		/// Sends the value first, then the slope. A bad value shows the range error and returns
		/// before the slope is read, while a bad slope leaves the already-sent value in place.
		/// </summary>
		private void b_Send_Click(object sender, EventArgs e)
		{
			double val;

			if (VIO.StringToValue(tb_ReqValue.Text, vioValue, out val))
			{
				TempReqValue = val;
				vioValue.SetReqValue(TempReqValue);
			}
			else
			{
				try
				{
					MessageBox.Show(
						res_man.GetString("Out_Of_Range", cul) + " " +
						"<" + cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
						cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">",
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				catch
				{
					MessageBox.Show(
						"?Out_Of_Range",
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				return;
			}

			if (VIO.StringToValue(tb_ReqSlope.Text, vioSlope, out val))
			{
				TempReqSlope = val;
				vioSlope.SetReqValue(TempReqSlope);
			}
			else
			{
				try
				{
					MessageBox.Show(
						res_man.GetString("Out_Of_Range", cul) + " " +
						"<" + cVal.F32toSTR((float)vioSlope.Min, vioSlope.Dot) + ";" +
						cVal.F32toSTR((float)vioSlope.Max, vioSlope.Dot) + ">",
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				catch
				{
					MessageBox.Show(
						"?Out_Of_Range",
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Używane zasoby zostają zwolnione.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; 
		/// w przeciwnym wypadku fałsz.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and the check stops
			// Dispose from throwing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta składników

		/// <summary>
		/// Metoda wymagana przez Projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.l_MeasValue = new System.Windows.Forms.Label();
			this.p_main = new System.Windows.Forms.Panel();
			this.gb_Value = new System.Windows.Forms.GroupBox();
			this.l_UnitValue = new System.Windows.Forms.Label();
			this.b_ReqValueMax = new System.Windows.Forms.Button();
			this.b_BarMin = new System.Windows.Forms.Button();
			this.b_BarMax = new System.Windows.Forms.Button();
			this.l_BarMin = new System.Windows.Forms.Label();
			this.l_BarMax = new System.Windows.Forms.Label();
			this.tb_BarMin = new System.Windows.Forms.TextBox();
			this.tb_BarMax = new System.Windows.Forms.TextBox();
			this.tb_ReqValue = new System.Windows.Forms.TextBox();
			this.l_ActValue = new System.Windows.Forms.Label();
			this.Bar = new System.Windows.Forms.TrackBar();
			this.gb_Slope = new System.Windows.Forms.GroupBox();
			this.b_InfinSlope = new System.Windows.Forms.Button();
			this.tb_ReqSlope = new System.Windows.Forms.TextBox();
			this.l_ActSlope = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.b_Send = new System.Windows.Forms.Button();
			this.cb_AutoSend = new System.Windows.Forms.CheckBox();
			this.pWorkArea.SuspendLayout();
			this.p_main.SuspendLayout();
			this.gb_Value.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Bar)).BeginInit();
			this.gb_Slope.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pWorkArea
			// 
			this.pWorkArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pWorkArea.Controls.Add(this.p_main);
			this.pWorkArea.Size = new System.Drawing.Size(179, 421);
			// 
			// l_MeasValue
			// 
			this.l_MeasValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.l_MeasValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.l_MeasValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.l_MeasValue.Font = new System.Drawing.Font("Agency FB", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_MeasValue.ForeColor = System.Drawing.Color.Red;
			this.l_MeasValue.Location = new System.Drawing.Point(0, 0);
			this.l_MeasValue.MinimumSize = new System.Drawing.Size(80, 24);
			this.l_MeasValue.Name = "l_MeasValue";
			this.l_MeasValue.Size = new System.Drawing.Size(179, 70);
			this.l_MeasValue.TabIndex = 59;
			this.l_MeasValue.Text = "9.876V";
			this.l_MeasValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.l_MeasValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
			this.l_MeasValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
			// 
			// p_main
			// 
			this.p_main.AutoScroll = true;
			this.p_main.AutoSize = true;
			this.p_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.p_main.Controls.Add(this.gb_Value);
			this.p_main.Controls.Add(this.gb_Slope);
			this.p_main.Controls.Add(this.panel1);
			this.p_main.Controls.Add(this.l_MeasValue);
			this.p_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p_main.Location = new System.Drawing.Point(0, 0);
			this.p_main.Name = "p_main";
			this.p_main.Size = new System.Drawing.Size(179, 421);
			this.p_main.TabIndex = 59;
			// 
			// gb_Value
			// 
			this.gb_Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.gb_Value.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.gb_Value.Controls.Add(this.l_UnitValue);
			this.gb_Value.Controls.Add(this.b_ReqValueMax);
			this.gb_Value.Controls.Add(this.b_BarMin);
			this.gb_Value.Controls.Add(this.b_BarMax);
			this.gb_Value.Controls.Add(this.l_BarMin);
			this.gb_Value.Controls.Add(this.l_BarMax);
			this.gb_Value.Controls.Add(this.tb_BarMin);
			this.gb_Value.Controls.Add(this.tb_BarMax);
			this.gb_Value.Controls.Add(this.tb_ReqValue);
			this.gb_Value.Controls.Add(this.l_ActValue);
			this.gb_Value.Controls.Add(this.Bar);
			this.gb_Value.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gb_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_Value.Location = new System.Drawing.Point(0, 70);
			this.gb_Value.Name = "gb_Value";
			this.gb_Value.Size = new System.Drawing.Size(179, 205);
			this.gb_Value.TabIndex = 67;
			this.gb_Value.TabStop = false;
			this.gb_Value.Text = "Value [V]";
			// 
			// l_UnitValue
			// 
			this.l_UnitValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.l_UnitValue.AutoSize = true;
			this.l_UnitValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F);
			this.l_UnitValue.Location = new System.Drawing.Point(97, 96);
			this.l_UnitValue.Name = "l_UnitValue";
			this.l_UnitValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_UnitValue.Size = new System.Drawing.Size(21, 20);
			this.l_UnitValue.TabIndex = 77;
			this.l_UnitValue.Text = "[ ]";
			this.l_UnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// b_ReqValueMax
			// 
			this.b_ReqValueMax.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.b_ReqValueMax.BackColor = System.Drawing.Color.White;
			this.b_ReqValueMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b_ReqValueMax.Location = new System.Drawing.Point(10, 125);
			this.b_ReqValueMax.Name = "b_ReqValueMax";
			this.b_ReqValueMax.Size = new System.Drawing.Size(111, 30);
			this.b_ReqValueMax.TabIndex = 76;
			this.b_ReqValueMax.Text = "Set maximum";
			this.b_ReqValueMax.UseVisualStyleBackColor = false;
			this.b_ReqValueMax.Click += new System.EventHandler(this.b_ReqValueToMax_Click);
			// 
			// b_BarMin
			// 
			this.b_BarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.b_BarMin.BackColor = System.Drawing.Color.White;
			this.b_BarMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b_BarMin.Image = global::BRIRAVAN.Properties.Resources.Refresh;
			this.b_BarMin.Location = new System.Drawing.Point(5, 173);
			this.b_BarMin.Name = "b_BarMin";
			this.b_BarMin.Size = new System.Drawing.Size(26, 26);
			this.b_BarMin.TabIndex = 74;
			this.b_BarMin.UseVisualStyleBackColor = false;
			this.b_BarMin.Click += new System.EventHandler(this.b_BarMin_Click);
			// 
			// b_BarMax
			// 
			this.b_BarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.b_BarMax.BackColor = System.Drawing.Color.White;
			this.b_BarMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b_BarMax.Image = global::BRIRAVAN.Properties.Resources.Refresh;
			this.b_BarMax.Location = new System.Drawing.Point(5, 17);
			this.b_BarMax.Name = "b_BarMax";
			this.b_BarMax.Size = new System.Drawing.Size(26, 26);
			this.b_BarMax.TabIndex = 67;
			this.b_BarMax.UseVisualStyleBackColor = false;
			this.b_BarMax.Click += new System.EventHandler(this.b_BarMax_Click);
			// 
			// l_BarMin
			// 
			this.l_BarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.l_BarMin.AutoSize = true;
			this.l_BarMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.l_BarMin.Location = new System.Drawing.Point(47, 157);
			this.l_BarMin.Name = "l_BarMin";
			this.l_BarMin.Size = new System.Drawing.Size(63, 17);
			this.l_BarMin.TabIndex = 73;
			this.l_BarMin.Text = "Minimum";
			this.l_BarMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// l_BarMax
			// 
			this.l_BarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.l_BarMax.AutoSize = true;
			this.l_BarMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.l_BarMax.Location = new System.Drawing.Point(47, 44);
			this.l_BarMax.Name = "l_BarMax";
			this.l_BarMax.Size = new System.Drawing.Size(66, 17);
			this.l_BarMax.TabIndex = 67;
			this.l_BarMax.Text = "Maximum";
			this.l_BarMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_BarMin
			// 
			this.tb_BarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_BarMin.BackColor = System.Drawing.Color.White;
			this.tb_BarMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_BarMin.Location = new System.Drawing.Point(36, 175);
			this.tb_BarMin.MaxLength = 10;
			this.tb_BarMin.MinimumSize = new System.Drawing.Size(80, 24);
			this.tb_BarMin.Name = "tb_BarMin";
			this.tb_BarMin.Size = new System.Drawing.Size(86, 24);
			this.tb_BarMin.TabIndex = 69;
			this.tb_BarMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_BarMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Bar_KeyPress);
			// 
			// tb_BarMax
			// 
			this.tb_BarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_BarMax.BackColor = System.Drawing.Color.White;
			this.tb_BarMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_BarMax.Location = new System.Drawing.Point(36, 17);
			this.tb_BarMax.MaxLength = 10;
			this.tb_BarMax.MinimumSize = new System.Drawing.Size(80, 24);
			this.tb_BarMax.Name = "tb_BarMax";
			this.tb_BarMax.Size = new System.Drawing.Size(86, 24);
			this.tb_BarMax.TabIndex = 68;
			this.tb_BarMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_BarMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Bar_KeyPress);
			// 
			// tb_ReqValue
			// 
			this.tb_ReqValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tb_ReqValue.BackColor = System.Drawing.Color.White;
			this.tb_ReqValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_ReqValue.Location = new System.Drawing.Point(10, 95);
			this.tb_ReqValue.MaxLength = 10;
			this.tb_ReqValue.MinimumSize = new System.Drawing.Size(80, 24);
			this.tb_ReqValue.Name = "tb_ReqValue";
			this.tb_ReqValue.Size = new System.Drawing.Size(80, 24);
			this.tb_ReqValue.TabIndex = 55;
			this.tb_ReqValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_ReqValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ReqValue_KeyPress);
			// 
			// l_ActValue
			// 
			this.l_ActValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.l_ActValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.l_ActValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.l_ActValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.l_ActValue.Location = new System.Drawing.Point(10, 64);
			this.l_ActValue.MinimumSize = new System.Drawing.Size(80, 24);
			this.l_ActValue.Name = "l_ActValue";
			this.l_ActValue.Size = new System.Drawing.Size(111, 24);
			this.l_ActValue.TabIndex = 56;
			this.l_ActValue.Text = "000000";
			this.l_ActValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Bar
			// 
			this.Bar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.Bar.Dock = System.Windows.Forms.DockStyle.Right;
			this.Bar.Location = new System.Drawing.Point(126, 17);
			this.Bar.Maximum = 20;
			this.Bar.Name = "Bar";
			this.Bar.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.Bar.Size = new System.Drawing.Size(50, 185);
			this.Bar.SmallChange = 5;
			this.Bar.TabIndex = 48;
			this.Bar.TickFrequency = 100;
			this.Bar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.Bar.Scroll += new System.EventHandler(this.Bar_Scroll);
			// 
			// gb_Slope
			// 
			this.gb_Slope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.gb_Slope.Controls.Add(this.b_InfinSlope);
			this.gb_Slope.Controls.Add(this.tb_ReqSlope);
			this.gb_Slope.Controls.Add(this.l_ActSlope);
			this.gb_Slope.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gb_Slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gb_Slope.Location = new System.Drawing.Point(0, 275);
			this.gb_Slope.Name = "gb_Slope";
			this.gb_Slope.Size = new System.Drawing.Size(179, 87);
			this.gb_Slope.TabIndex = 68;
			this.gb_Slope.TabStop = false;
			this.gb_Slope.Text = "Slope [V/s]";
			// 
			// b_InfinSlope
			// 
			this.b_InfinSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.b_InfinSlope.AutoSize = true;
			this.b_InfinSlope.BackColor = System.Drawing.Color.White;
			this.b_InfinSlope.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b_InfinSlope.Location = new System.Drawing.Point(93, 50);
			this.b_InfinSlope.MaximumSize = new System.Drawing.Size(160, 24);
			this.b_InfinSlope.MinimumSize = new System.Drawing.Size(80, 26);
			this.b_InfinSlope.Name = "b_InfinSlope";
			this.b_InfinSlope.Size = new System.Drawing.Size(80, 26);
			this.b_InfinSlope.TabIndex = 75;
			this.b_InfinSlope.Text = "Infinity";
			this.b_InfinSlope.UseVisualStyleBackColor = false;
			this.b_InfinSlope.Click += new System.EventHandler(this.b_InfinSlope_Click);
			// 
			// tb_ReqSlope
			// 
			this.tb_ReqSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_ReqSlope.BackColor = System.Drawing.Color.White;
			this.tb_ReqSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tb_ReqSlope.Location = new System.Drawing.Point(93, 20);
			this.tb_ReqSlope.MaximumSize = new System.Drawing.Size(160, 24);
			this.tb_ReqSlope.MaxLength = 10;
			this.tb_ReqSlope.MinimumSize = new System.Drawing.Size(80, 24);
			this.tb_ReqSlope.Name = "tb_ReqSlope";
			this.tb_ReqSlope.Size = new System.Drawing.Size(80, 24);
			this.tb_ReqSlope.TabIndex = 55;
			this.tb_ReqSlope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_ReqSlope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ReqSlope_KeyPress);
			// 
			// l_ActSlope
			// 
			this.l_ActSlope.AutoSize = true;
			this.l_ActSlope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.l_ActSlope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.l_ActSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.l_ActSlope.Location = new System.Drawing.Point(7, 21);
			this.l_ActSlope.MaximumSize = new System.Drawing.Size(160, 24);
			this.l_ActSlope.MinimumSize = new System.Drawing.Size(80, 24);
			this.l_ActSlope.Name = "l_ActSlope";
			this.l_ActSlope.Size = new System.Drawing.Size(80, 24);
			this.l_ActSlope.TabIndex = 56;
			this.l_ActSlope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel1.Controls.Add(this.b_Send);
			this.panel1.Controls.Add(this.cb_AutoSend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 362);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(179, 59);
			this.panel1.TabIndex = 69;
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
			// 
			// b_Send
			// 
			this.b_Send.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.b_Send.BackColor = System.Drawing.Color.White;
			this.b_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.b_Send.Location = new System.Drawing.Point(38, 27);
			this.b_Send.Name = "b_Send";
			this.b_Send.Size = new System.Drawing.Size(102, 28);
			this.b_Send.TabIndex = 61;
			this.b_Send.Text = "Send";
			this.b_Send.UseVisualStyleBackColor = false;
			this.b_Send.Click += new System.EventHandler(this.b_Send_Click);
			// 
			// cb_AutoSend
			// 
			this.cb_AutoSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cb_AutoSend.AutoSize = true;
			this.cb_AutoSend.Location = new System.Drawing.Point(43, 6);
			this.cb_AutoSend.Name = "cb_AutoSend";
			this.cb_AutoSend.Size = new System.Drawing.Size(97, 19);
			this.cb_AutoSend.TabIndex = 60;
			this.cb_AutoSend.Text = "Auto sending";
			this.cb_AutoSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cb_AutoSend.UseVisualStyleBackColor = true;
			// 
			// AdvancedSupplyPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MaximumSize = new System.Drawing.Size(185, 800);
			this.MinimumSize = new System.Drawing.Size(185, 450);
			this.Name = "AdvancedSupplyPanel";
			this.Size = new System.Drawing.Size(183, 450);
			this.pWorkArea.ResumeLayout(false);
			this.pWorkArea.PerformLayout();
			this.p_main.ResumeLayout(false);
			this.gb_Value.ResumeLayout(false);
			this.gb_Value.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Bar)).EndInit();
			this.gb_Slope.ResumeLayout(false);
			this.gb_Slope.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
