/*
 * Manages a chorus settings panel: four lists of numeric entries (speeds, depths, delays, decays)
 * held in flow panels, beside fixed input and output gain fields. Each list has add and remove
 * handlers, and loading seeds every list with one entry. The panels and gain fields are public,
 * and a static field exposes the latest instance.
 */
#pragma warning disable 108

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;



namespace MP3JoinerExpert
{
	public partial class ucChorus : UserControl
	{
		/// <summary>
		/// Holds the most recently constructed control; each new instance overwrites it, and it is
		/// set only after InitializeComponent has built the panels.
		/// </summary>
		public static ucChorus Instance = null;

		public ucChorus()
		{
			InitializeComponent();
            Instance = this;
		}

		/// <summary>
		/// Appends one entry with two decimals, range 0 to 10^15 and starting value 1; the flow
		/// break puts each entry on its own row. The other add handlers follow this pattern.
		/// </summary>
		private void btnAddSpeeds_Click(object sender, EventArgs e)
		{
			NumericUpDown nudSpeed = new NumericUpDown();
			nudSpeed.DecimalPlaces = 2;
			nudSpeed.Minimum = 0M;
			nudSpeed.Maximum = 1000000000000000M;
			nudSpeed.Value = 1M;
			fplSpeeds.Controls.Add(nudSpeed);
			fplSpeeds.SetFlowBreak(nudSpeed, true);
		}

		/// <summary>
		/// Removes the last-added entry but never goes below one: with 3 entries, index 2 goes;
		/// with 1, nothing happens.
		/// </summary>
		private void btnRemoveSpeeds_Click(object sender, EventArgs e)
		{
			if (fplSpeeds.Controls.Count > 1)
			{
				fplSpeeds.Controls.Remove(fplSpeeds.Controls[fplSpeeds.Controls.Count - 1]);
			}
		}

		private void btnAddDepth_Click(object sender, EventArgs e)
		{
			NumericUpDown nudDepth = new NumericUpDown();
			nudDepth.DecimalPlaces = 2;
			nudDepth.Minimum = 0M;
			nudDepth.Maximum = 1000000000000000M;
			nudDepth.Value = 1M;
			fplDepths.Controls.Add(nudDepth);
			fplDepths.SetFlowBreak(nudDepth, true);
		}

		private void btnRemoveDepth_Click(object sender, EventArgs e)
		{
			if (fplDepths.Controls.Count > 1)
			{
				fplDepths.Controls.Remove(fplDepths.Controls[fplDepths.Controls.Count - 1]);
			}
		}

		private void btnAddDelay_Click(object sender, EventArgs e)
		{
			NumericUpDown nudDelay = new NumericUpDown();
			nudDelay.DecimalPlaces = 2;
			nudDelay.Minimum = 0M;
			nudDelay.Maximum = 1000000000000000M;
			nudDelay.Value = 1M;
			fplDelays.Controls.Add(nudDelay);
			fplDelays.SetFlowBreak(nudDelay, true);
		}

		private void btnRemoveDelay_Click(object sender, EventArgs e)
		{
			if (fplDelays.Controls.Count > 1)
			{
				fplDelays.Controls.Remove(fplDelays.Controls[fplDelays.Controls.Count - 1]);
			}
		}

		private void btnAddDecay_Click(object sender, EventArgs e)
		{
			NumericUpDown nudDecay = new NumericUpDown();
			nudDecay.DecimalPlaces = 2;
			nudDecay.Minimum = 0M;
			nudDecay.Maximum = 1000000000000000M;
			nudDecay.Value = 1M;
			fplDecays.Controls.Add(nudDecay);
			fplDecays.SetFlowBreak(nudDecay, true);
		}

		private void btnRemoveDecay_Click(object sender, EventArgs e)
		{
			if (fplDecays.Controls.Count > 1)
			{
				fplDecays.Controls.Remove(fplDecays.Controls[fplDecays.Controls.Count - 1]);
			}
		}

		/// <summary>
		/// The add handlers ignore their arguments, so passing null is harmless.
		/// </summary>
		private void ucChorus_Load(object sender, EventArgs e)
		{
			btnAddDecay_Click(null, null);
			btnAddDelay_Click(null, null);
			btnAddDepth_Click(null, null);
			btnAddSpeeds_Click(null, null);
		}
    }
}
