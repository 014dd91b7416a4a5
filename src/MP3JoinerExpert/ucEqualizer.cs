/*
 * Provides a graphic equalizer panel whose sliders store gains as TrackBar positions from 0 to
 * GainWidth, with position ZeroGainPos meaning 0 dB. At load it builds a details panel and named
 * min/max text boxes, then asks the details panel to populate the frequencies. It uses the first
 * slider's bottom edge to lay out the rest. When a min/max box is validated, UpdateSlidersMinMax
 * checks the new range and moves every slider so that it keeps the same gain. GetArgs turns the
 * non-zero slider gains into a comma-separated filter string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace MP3JoinerExpert
{
	public class ucEqualizer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This is the current gain range. UpdateSlidersMinMax changes it, and both ZeroGainPos and
		/// GainWidth are derived from it.
		/// </summary>
		private int minGain = -12;
		private int maxGain = 12;
        public int previous_left = 0;
		#region "Constructors"
		public ucEqualizer()
		{
			InitializeComponent();
			Instance = this;

		}
		/// <summary>
		/// Each new ucEqualizer overwrites this static field with itself.
		/// </summary>
		public static ucEqualizer Instance = null;
		#endregion
		#region "Properties"
		public int GainWidth
		{
			// For the default range, 12 - (-12) = 24, so sliders run from position 0 to position
			// 24.
			get { return maxGain - minGain; }
		}

		public int ZeroGainPos
		{
			get
			{
				// This counts the steps from minGain up to 0. For -12..12 it returns 12. If the
				// range does not include zero, for example 3..12, it returns -1.
				int pos = 0;
				for (int gain = minGain; gain <= maxGain; gain++)
				{
					if (gain == 0)
					{
						return pos;
					}
					pos++;
				}
				return -1;
			}
		}

		public bool MinMaxHasChanged
		{
			get
			{
				// This finds the boxes by the names set in ucEqualizer_Load. If a box is missing
				// or its text is not an integer, the catch returns false.
				System.Windows.Forms.TextBox txtMin = null;
				System.Windows.Forms.TextBox txtMax = null;
				try
				{
					txtMin = (System.Windows.Forms.TextBox)this.Controls["txtmin"];
					txtMax = (System.Windows.Forms.TextBox)this.Controls["txtmax"];
					int newMin = int.Parse(txtMin.Text);
					int newMax = int.Parse(txtMax.Text);
					if (newMin != this.minGain || newMax != this.maxGain)
					{
						return true;
					}
					return false;
				}
				catch
				{
					return false;
				}
			}
		}

		#endregion
		#region "Events"
		private void txt_Validated(object sender, System.EventArgs e) 
		{
			// Validated fires when focus leaves a box, so a new range is applied once per edit and
			// not once per keystroke.
			this.UpdateSlidersMinMax();
		}

		/// <summary>
		/// The boxes are found by name. If newMax is not above newMin, the change is refused and
		/// the boxes show the old range again.
		/// </summary>
		public void UpdateSlidersMinMax()
		{
			System.Windows.Forms.TextBox txtMin = null;
			System.Windows.Forms.TextBox txtMax = null;
			try
			{
				txtMin = (System.Windows.Forms.TextBox)this.Controls["txtmin"];
				txtMax = (System.Windows.Forms.TextBox)this.Controls["txtmax"];
				// This is read before minGain and maxGain change, so it is the old zero position.
				// The new one is read later through ZeroGainPos.
				int zeroPos = this.ZeroGainPos;
				int newMin = int.Parse(txtMin.Text);
				int newMax = int.Parse(txtMax.Text);
				if (newMax <= newMin)
				{
                    Module.MsgSuccess("Error. Invalid minimum and maximum Gain values !");
					txtMin.Text = this.minGain.ToString();
					txtMax.Text = this.maxGain.ToString();
					return;
				}

				int oldMin = this.minGain;
				int oldMax = this.maxGain;
				this.minGain = newMin;
				this.maxGain = newMax;
				// If one slider's gain does not fit the new range, no slider changes and the old
				// range comes back.
				foreach (System.Windows.Forms.Control control in this.Controls)
				{
					EqualizerSlider slider = control as EqualizerSlider;
					// Each slider position is shifted by the change in zero position. For example,
					// going from -12..12 to -6..6 moves position 15 (+3 dB) to 15 - 12 + 6 = 9.
					// Position 22 (+10 dB) would land at 16, which is above 12, so the range is
					// rejected. Controls that are not sliders map to 0, which always fits.
					int newValue = slider == null ? 0 : slider.tbGain.Value - zeroPos + this.ZeroGainPos;
					if (newValue < 0 || newValue > this.GainWidth)
					{
						Module.MsgSuccess("Minimum Gain and Maximum Gain is less or greater than Slider Value !");
						this.minGain = oldMin;
						this.maxGain = oldMax;
						txtMin.Text = oldMin.ToString();
						txtMax.Text = oldMax.ToString();
						return;
					}
				}
				foreach (System.Windows.Forms.Control control in this.Controls)
				{
					EqualizerSlider slider = control as EqualizerSlider;
					if (slider != null)
					{
						int offset = slider.tbGain.Value - zeroPos;
						// Moving the slider to 0 before resetting Maximum and Minimum keeps its
						// current position from clashing with the new bounds.
						slider.tbGain.Value = 0;
						slider.tbGain.Maximum = this.GainWidth;
						slider.tbGain.Minimum = 0;
						int newValue = offset + this.ZeroGainPos;
						// The loop above has made sure that every slider's gain fits.
						if (newValue < slider.tbGain.Minimum || newValue > slider.tbGain.Maximum)
						{
                            Module.MsgSuccess("Minimum Gain and Maximum Gain is less or greater than Slider Value !");
							return;
						}
                        slider.tbGain.Value = offset + this.ZeroGainPos;
						// This runs the slider's own scroll handler with null arguments after its
						// position has been changed in code.
						slider.tbGain_Scroll(null, null);
					}
				}
			}
			catch
			{
                // This is reached when a box is missing or its text does not parse as an integer.
                // Any box that was found shows the stored range again.
                Module.MsgSuccess("Error. Invalid minimum and maximum Gain values !");
				if (txtMin != null)
				{
					txtMin.Text = this.minGain.ToString();
				}
			    if (txtMax != null)
			    {
			        txtMax.Text = this.maxGain.ToString();
			    }
			}
        }

		/// <summary>
		/// Only digits, '.', backspace and a leading '-' are accepted. Setting Handled to true
		/// drops any other key.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char key = e.KeyChar;
			System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
			bool allowed = (key == '.' || key == '\b');
			if (allowed)
			{
				return;
			}
			if (e.KeyChar == '-')
			{
				// A minus sign is accepted only when the caret is at the start of the text.
				// Elsewhere the key is suppressed, and the check below leaves it suppressed.
				allowed = (textBox.SelectionStart == 0);
				if (!allowed)
				{
					e.Handled = true;
				}
				else { return; }
			}
			allowed = (char.IsNumber(e.KeyChar) || e.KeyChar == '-');
			if (!allowed)
			{
				e.Handled = true;
			}
		}

		private void txt_TextChanged(object sender, System.EventArgs e)
		{
		}

		public string GetArgs()
		{
			// This needs the details panel that ucEqualizer_Load adds, so it must only be called
			// after load.
			ucEqualizerDetails details = (ucEqualizerDetails)this.Controls["ucEqualizerDetails"];
			string width = Globals.DecimalToString(details.nudWidth.Value);
			string widthType = details.GetWidthType();
			string args = "";
			// Sliders are read in Controls order, and sliders at 0 dB are skipped. If every gain
			// is zero, the result is an empty string. For example, +3 at 1000 Hz and -2 on the Hz
			// -1 slider give "equalizer=f=1000:g=3:w=…:width_type=…,volume=volume=-2dB".
			foreach (System.Windows.Forms.Control control in this.Controls)
			{
				EqualizerSlider slider = control as EqualizerSlider;
				if (slider != null)
				{
					if (slider.GainValue != 0)
					{
						if (!string.IsNullOrEmpty(args))
						{
							args += ",";
						}
						// A slider with Hz -1 produces an overall volume entry in dB instead of an
						// equalizer band.
						if (slider.Hz != -1)
						{
							args = args + "equalizer=f=" + slider.Hz.ToString() + ":g=" + slider.GainValue.ToString() + ":w=" + width + ":width_type=" + widthType;
						}
						else
						{
							args = args + "volume=volume=" + slider.GainValue.ToString() + "dB";
						}
					}
				}
			}
			return args;
		}

		private void ucEqualizer_Load(object sender, System.EventArgs e)
		{
			ucEqualizerDetails details = new ucEqualizerDetails();
			// GetArgs looks this panel up by this exact name.
			details.Name = "ucEqualizerDetails";
			details.ucEqualizerOwner = this;
			this.Controls.Add(details);
			System.Windows.Forms.TextBox txtMax = new System.Windows.Forms.TextBox();
			txtMax.Text = this.maxGain.ToString();
			this.Controls.Add(txtMax);
			txtMax.Width = 48;
			txtMax.TextChanged += this.txt_TextChanged;
			txtMax.KeyPress += this.txt_KeyPress;
			txtMax.Validated += this.txt_Validated;
			// The names "txtmax" and "txtmin" must match the lookups in MinMaxHasChanged and
			// UpdateSlidersMinMax.
			txtMax.Name = "txtmax";
			System.Windows.Forms.Label lblMax = new System.Windows.Forms.Label();
			lblMax.Name = "lblmax";
			lblMax.Text = "dB";
			lblMax.AutoSize = true;
			this.Controls.Add(lblMax);
			System.Windows.Forms.TextBox txtMin = new System.Windows.Forms.TextBox();
			txtMin.Text = this.minGain.ToString();
			this.Controls.Add(txtMin);
			txtMin.Width = 48;
			txtMin.TextChanged += this.txt_TextChanged;
			txtMin.KeyPress += this.txt_KeyPress;
			txtMin.Validated += this.txt_Validated;
			txtMin.Name = "txtmin";
			System.Windows.Forms.Label lblMin = new System.Windows.Forms.Label();
			lblMin.Text = "dB";
			lblMin.AutoSize = true;
			this.Controls.Add(lblMin);
			lblMin.Name = "lblmin";
			// The loop below measures the first EqualizerSlider in Controls, so the sliders must
			// already exist when this call returns.
			details.btnMoreLessFrequencies_Click(null, null);
			int sliderBottom = 0;
			// If no slider is found, sliderBottom stays 0 and the details panel sits at the top.
			// Otherwise the details panel goes just below the first slider, and txtMin sits on
			// that same bottom edge.
			foreach (System.Windows.Forms.Control control in this.Controls)
			{
				if (control is EqualizerSlider)
				{
					sliderBottom = control.Top + control.Height;
					break;
				}
			}
			details.Left = 0;
			details.Top = sliderBottom;
			txtMin.Top = sliderBottom - txtMin.Height;
			lblMin.Top = txtMin.Top;
		}


		#endregion
		#region  Windows Form Designer generated code 

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEqualizer));
			this.SuspendLayout();
			//
			//ucEqualizer
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "ucEqualizer";
			this.Load += new System.EventHandler(this.ucEqualizer_Load);
			this.ResumeLayout(false);

		}

#endregion
	}

}
